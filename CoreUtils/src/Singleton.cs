namespace CoreUtils.Utils
{
    /// <summary>
    /// One lazily created instance per type.
    /// </summary>
    public static class Singleton<T> where T : new()
    {
        private static readonly Lazy<T> sInstance = new Lazy<T>(() => new T());

        public static T getInstance()
        {
            return sInstance.Value;
        }
    }
}
