using System.Diagnostics;

namespace CoreUtils
{
    /// <summary>
    /// Process-wide logger. Each line below the current level is dropped; the others go to the
    /// sWriteLog handlers with their level, and to the debugger output when IsWriteLogToDebugView
    /// is set.
    /// </summary>
    public class Log
    {
        public enum LogLevel
        {
            LL_ERROR = 0,
            LL_WARN = 1,
            LL_INFO = 2,
            LL_DEBUG = 3,
            LL_VERBOSE = 4,
        }

        public static Log L { get; } = new Log();

        public event Action<LogLevel, string> sWriteLog;
        public event Action sSyncFlushLog;
        public bool IsWriteLogToDebugView { get; set; }

        private LogLevel mLevel = LogLevel.LL_INFO;

        public void setLogLevel(LogLevel level)
        {
            mLevel = level;
        }

        public void error(string msg) => Write(LogLevel.LL_ERROR, null, msg);
        public void error(string tag, string msg) => Write(LogLevel.LL_ERROR, tag, msg);
        public void error(string tag, string format, params object[] args) => Write(LogLevel.LL_ERROR, tag, string.Format(format, args));
        public void error(object obj, string msg) => Write(LogLevel.LL_ERROR, obj?.GetType().Name, msg);

        public void warn(string msg) => Write(LogLevel.LL_WARN, null, msg);
        public void warn(string tag, string msg) => Write(LogLevel.LL_WARN, tag, msg);
        public void warn(string tag, string format, params object[] args) => Write(LogLevel.LL_WARN, tag, string.Format(format, args));
        public void warn(object obj, string msg) => Write(LogLevel.LL_WARN, obj?.GetType().Name, msg);

        public void info(string msg) => Write(LogLevel.LL_INFO, null, msg);
        public void info(string tag, string msg) => Write(LogLevel.LL_INFO, tag, msg);
        public void info(string tag, string format, params object[] args) => Write(LogLevel.LL_INFO, tag, string.Format(format, args));
        public void info(object obj, string msg) => Write(LogLevel.LL_INFO, obj?.GetType().Name, msg);

        public void debug(string msg) => Write(LogLevel.LL_DEBUG, null, msg);
        public void debug(string tag, string msg) => Write(LogLevel.LL_DEBUG, tag, msg);
        public void debug(string tag, string format, params object[] args) => Write(LogLevel.LL_DEBUG, tag, string.Format(format, args));
        public void debug(object obj, string msg) => Write(LogLevel.LL_DEBUG, obj?.GetType().Name, msg);

        private void Write(LogLevel level, string tag, string msg)
        {
            if (level > mLevel)
            {
                return;
            }
            string line = string.IsNullOrEmpty(tag) ? msg : $"[{tag}] {msg}";
            if (IsWriteLogToDebugView)
            {
                Debugger.Log((int)level, tag, line + Environment.NewLine);
            }
            sWriteLog?.Invoke(level, line);
        }
    }

    public static class CoreUtils
    {
        /// <summary>
        /// Logs the failure; a debug build also stops here by throwing it on.
        /// </summary>
        public static void crashIfDebug(Exception e, string msg)
        {
            Log.L.error("CoreUtils", $"{msg} Ex={e}");
#if DEBUG
            throw new Exception(msg, e);
#endif
        }
    }
}
