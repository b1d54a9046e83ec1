// Stand-in for Stylet's window manager (Stylet is not served here): finds the view of a view
// model by name (...ViewModel -> ...View in the same assembly), binds and shows it, and closes it
// when the screen requests it.
using System.Windows;

namespace Stylet
{
    public interface IWindowManager
    {
        void ShowWindow(object viewModel);
    }

    public class WindowManager : IWindowManager
    {
        public void ShowWindow(object viewModel)
        {
            var viewModelType = viewModel.GetType();
            var viewName = viewModelType.FullName.Substring(0, viewModelType.FullName.Length - "Model".Length);
            var viewType = viewModelType.Assembly.GetType(viewName)
                ?? throw new InvalidOperationException($"No view {viewName} for {viewModelType.FullName}");
            var window = (Window)Activator.CreateInstance(viewType);
            window.DataContext = viewModel;
            if (viewModel is Screen screen)
            {
                screen.View = window;
                screen.CloseRequested += dialogResult => window.Close();
            }
            Execute.UIDispatcher = window.Dispatcher;
            window.Show();
        }
    }
}
