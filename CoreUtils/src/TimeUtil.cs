/*
 * Gives the current Unix time from the UTC clock, so the local time zone never shifts it.
 */
namespace CoreUtils.Utils
{
    public static class TimeUtil
    {
        private static readonly DateTime sEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC.
        /// </summary>
        public static long GetLocalUnixTime()
        {
            return (long)(DateTime.UtcNow - sEpoch).TotalMilliseconds;
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static long GetCurrentTimeUnix()
        {
            // Integer division drops leftover milliseconds: 1999 ms gives 1 s.
            return GetLocalUnixTime() / 1000;
        }
    }
}
