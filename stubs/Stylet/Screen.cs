// Stand-in for Stylet's Screen (Stylet is not served here): property change notification, the
// attached view, and a close request that the window manager carries out.
using System.ComponentModel;
using System.Windows;

namespace Stylet
{
    public class Screen : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        internal event Action<bool?> CloseRequested;

        public UIElement View { get; internal set; }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void RequestClose(bool? dialogResult = null)
        {
            CloseRequested?.Invoke(dialogResult);
        }
    }
}
