/*
 * Shows a short text notice in its own window that closes itself after three seconds. The static
 * Show overloads ignore blank text, build a view model and call ShowToast. ShowToast sets the
 * text, starts a timer shared by all instances, opens the window through WindowMgr, and can centre
 * the toast over another window. On each tick the toast is hidden while a modal dialog runs;
 * otherwise the timer is unhooked and the toast asks to close.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using BaseModule.WindowManager;
using Stylet;

namespace BaseModule.Controls
{
    public class ToastViewModel : Screen
    {
        /// <summary>
        /// Delay in milliseconds (3 s) before a timer tick hides or closes the toast.
        /// </summary>
        private const int DELAY_CLOSE = 3000;

        /// <summary>
        /// Static, so every toast shares one timer; StopTimer sets it to null so the next
        /// StartTimer creates a fresh one.
        /// </summary>
        private static DispatcherTimer _Timer;

        public ToastViewModel()
        {
        }

        public ToastViewModel(string content)
        {
            this.Content = content;
        }

        private string _content;

        public string Content
        {
            set
            {
                // Ordinal comparison skips the change notification when the text is unchanged.
                if (String.Equals(_content, value, StringComparison.Ordinal))
                {
                    return;
                }
                _content = value;
                this.OnPropertyChanged("Content");
            }
            get
            {
                return _content;
            }
        }

        public static void Show(string content)
        {
            if (string.IsNullOrEmpty(content) || string.IsNullOrWhiteSpace(content))
            {
                return;
            }

            var toastViewModel = new ToastViewModel(content);
            toastViewModel.ShowToast(content);
        }

        public static async void Show(string content, object view)
        {
            if (string.IsNullOrEmpty(content) || string.IsNullOrWhiteSpace(content))
            {
                return;
            }
            // Anything that is not a Window becomes null, and the toast then keeps the position
            // the window manager gives it.
            Window parentViewInstance = view as Window;

            ToastViewModel toastViewModel = new ToastViewModel();


            toastViewModel.ShowToast(content, parentViewInstance);
        }

        public void GetSetPositionHandler()
        {
        }

        private void StopTimer()
        {
            if (_Timer is not null)
            {
                _Timer.Tick -= TimerStop;
                _Timer.Stop();
                _Timer = null;
            }
        }

        /// <summary>
        /// Centres the toast over follow and falls back to the middle of the work area if that
        /// would cross its edges. For example, follow Left 100 and Width 800 with a 300-wide toast
        /// give X = 100 + (800 − 300) / 2 = 350. Does nothing until a View is attached.
        /// </summary>
        private void SetPosition(Window follow)
        {
            if (View is not null)
            {
                if (View is Window windowView)
                {
                    // 获取主屏幕分辨率  
                    var screenWidth = SystemParameters.WorkArea.Width;
                    var screenHeight = SystemParameters.WorkArea.Height;
                    // 计算窗口X,Y坐标  
                    var X = follow.Left + (follow.Width - windowView.Width) / 2;
                    var Y = follow.Top + (follow.Height - windowView.Height) / 2;
                    // 判断窗口是否超出屏幕，超出则居中显示  
                    if (X + windowView.Width > screenWidth || X < 0 || Y + windowView.Height > screenHeight || Y < 0)
                    {
                        X = (screenWidth - windowView.Width) / 2;
                        Y = (screenHeight - windowView.Height) / 2;
                    }
                    // 窗口居中显示  
                    windowView.Left = X;
                    windowView.Top = Y;
                }
            }
        }

        public void InitShowToastCmd()
        {
        }

        public void SetStopTimerCmd()
        {
        }

        public void ShowToast(string content, Window follow = null)
        {
            Content = content;
            StartTimer();
          // The window manager attaches the View here, so positioning must come after this call.
          // If WindowMgr.WindowManager is null, no window opens but the timer still runs.
          WindowMgr.WindowManager?.ShowWindow(this);
            if (follow != null)
            {
                SetPosition(follow);
            }
        }

        public void InitStartTimerAction()
        {
        }

        public void SetTimerStopCmd()
        {
        }

        private void StartTimer()
        {
            if (_Timer == null)
            {
                _Timer = new DispatcherTimer();
            }
            // The interval is set on every call, so a reused shared timer still waits the full 3
            // s.
            _Timer.Interval = TimeSpan.FromMilliseconds(DELAY_CLOSE);
            _Timer.Start();
            _Timer.Tick += TimerStop;
        }

        private void TimerStop(Object source, EventArgs e)
        {
            // While a modal loop runs on this thread the toast is only hidden and the timer keeps
            // ticking, so the first tick after the modal ends closes it.
            if (System.Windows.Interop.ComponentDispatcher.IsThreadModal)
            { //假如当前有窗体是模态的
              //弹窗隐藏
                View.Visibility = Visibility.Hidden;
            }
            else
            {//弹窗关闭弹窗
                 // Unhook and drop the timer before closing so a later toast starts with a new
                 // one.
                 StopTimer();
                 RequestClose(null); //请求关闭
            }

        }


    }
}
