namespace Tests
{
    public static class Wait
    {
        /// <summary>
        /// Polls the condition until it holds or the time is up, and returns its last value.
        /// </summary>
        public static bool Until(Func<bool> condition, int timeoutMs = 10000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.UtcNow > end) return false;
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
