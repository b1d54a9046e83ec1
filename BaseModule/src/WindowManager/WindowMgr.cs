/*
 * Static holder for the Stylet window manager; while it is null, toasts never open a window.
 */
using Stylet;

namespace BaseModule.WindowManager
{
    public class WindowMgr
    {
        static public IWindowManager? WindowManager { get; set; }
    }
}
