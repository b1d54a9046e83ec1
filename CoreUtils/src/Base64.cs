/*
 * Turns a string into Base64 text built from its UTF-8 bytes.
 */
using System.Text;

namespace CoreUtils.Utils
{
    public static class Base64
    {
        public static string Base64Encode(string source)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(source));
        }
    }
}
