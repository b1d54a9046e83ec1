// Stand-in for Stylet's Execute (Stylet is not served here): runs an action on the UI
// dispatcher, the one of the windows the window manager shows, and inline where there is none
// or the caller is already on it.
using System.Windows.Threading;

namespace Stylet
{
    public static class Execute
    {
        internal static Dispatcher UIDispatcher;

        public static void OnUIThread(Action action)
        {
            var dispatcher = UIDispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(DispatcherPriority.Normal, action);
            }
        }
    }
}
