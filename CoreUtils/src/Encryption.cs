using System.Security.Cryptography;
using System.Text;

namespace CoreUtils.Utils
{
    public static class Encryption
    {
        /// <summary>
        /// MD5 of the UTF-8 bytes as lower-case hex.
        /// </summary>
        public static string EncryptWithMD5(string source)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(source));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }
    }
}
