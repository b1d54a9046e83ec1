// Stand-in for the C++/CLI runtime support and the native Mars glue types that Module1 names.
// AutoBuffer holds real bytes (Module1 copies task and push bodies through it); the others are
// the plainest types that let Module1 compile.
using System.Runtime.InteropServices;

internal unsafe struct AutoBuffer
{
    internal byte* data;
    internal uint length;
    internal uint capacity;
}

internal struct uwpStnCallback { }
internal struct uwpAppCallback { }
internal struct XLoggerTag { }
internal struct XLoggerInfoNull { }
internal struct TypeSafeFormat { }
internal struct _GUID { }

internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized,
}

namespace CrtImplementationDetails
{
    internal enum Progress
    {
        NotStarted,
        Started,
        Finished,
    }

    internal struct LanguageSupport { }
    internal struct gcroot { }
    internal class ThisModule { }

    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get; }
    }

    internal static class ModuleUninitializer
    {
        internal static class _ModuleUninitializer
        {
            internal static void AddHandler(EventHandler handler)
            {
                AppDomain.CurrentDomain.DomainUnload += handler;
            }
        }
    }
}
