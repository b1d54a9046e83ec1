/*
 * Code-behind for the toast window that lets the user drag it around by pressing the left mouse
 * button anywhere on it.
 */
using System.Windows;
using System.Windows.Input;

namespace BaseModule.Controls
{
    /// <summary>
    /// ToastView.xaml 的交互逻辑
    /// </summary>
    public partial class ToastView : Window
    {
        public ToastView()
        {
            InitializeComponent();
        }
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // DragMove only works while the left button is actually held, hence the state check.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
