// Stand-in for the Mars log component (xlog): a plain text log file in the folder given to
// AppenderOpen, one line per LogWrite at or above the set level.
namespace mars
{
    public enum TAppenderModeRuntime
    {
        AppednerAsync,
        AppednerSync,
    }

    public enum TLogLevelRuntime
    {
        KLevelVerbose,
        KLevelDebug,
        KLevelInfo,
        KLevelWarn,
        KLevelError,
        KLevelFatal,
        KLevelNone,
    }

    public static class LogComponent
    {
        private static readonly object sLock = new object();
        private static StreamWriter sWriter;
        private static TLogLevelRuntime sLevel = TLogLevelRuntime.KLevelInfo;

        public static bool AppenderOpen(TAppenderModeRuntime mode, string dir, string prefix)
        {
            try
            {
                Directory.CreateDirectory(dir);
                var path = Path.Combine(dir, $"{prefix}_{DateTime.Now:yyyyMMdd}.log");
                lock (sLock)
                {
                    sWriter?.Dispose();
                    sWriter = new StreamWriter(path, true) { AutoFlush = mode == TAppenderModeRuntime.AppednerSync };
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void SetLogLevel(TLogLevelRuntime level) => sLevel = level;

        public static void LogWrite(TLogLevelRuntime level, string tag, string file, string func, int line, int pid, long tid, long maintid, string log)
        {
            if (level < sLevel)
            {
                return;
            }
            lock (sLock)
            {
                // This stub ignores maintid. The xlog formatter compares tid with it to mark lines
                // logged from the main thread.
                sWriter?.WriteLine($"[{level}][{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}][{pid}, {tid}][{tag}][{file}, {func}, {line}] {log}");
            }
        }

        public static void AppenderFlushSync()
        {
            lock (sLock)
            {
                sWriter?.Flush();
            }
        }

        public static void AppenderClose()
        {
            lock (sLock)
            {
                sWriter?.Dispose();
                sWriter = null;
            }
        }
    }
}
