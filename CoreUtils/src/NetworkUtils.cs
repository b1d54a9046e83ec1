/*
 * Returns a pseudo-random port number between 24500 and 25499, inclusive.
 */
using System.Net.NetworkInformation;

namespace CoreUtils.Utils
{
    public class NetworkUtils
    {
        public static int GetRandomPort()
        {
            Random ran = new Random();
            return ran.Next(24500, 25500);
        }
    }
}
