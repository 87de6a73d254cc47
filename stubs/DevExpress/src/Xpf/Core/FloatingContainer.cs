// Stand-in for DevExpress.Xpf.Core.FloatingContainer (DevExpress WPF): a plain WPF window around the content.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    public class FloatingContainer
    {
        private readonly Window _window;

        private FloatingContainer(Window window)
        {
            _window = window;
            _window.Closed += (sender, e) =>
            {
                IsClosed = true;
                Hidden?.Invoke(this, new RoutedEventArgs());
            };
        }

        public event RoutedEventHandler Hidden;

        public object Content => _window.Content;

        public bool IsClosed { get; private set; }

        public bool IsOpen
        {
            get { return _window.IsVisible; }
            set
            {
                if (value)
                {
                    _window.Show();
                }
                else
                {
                    _window.Hide();
                    Hidden?.Invoke(this, new RoutedEventArgs());
                }
            }
        }

        /// <summary>
        /// parameters.CloseOnEscape is never read here, so Escape does not close the window, unlike
        /// the DevExpress container.
        /// </summary>
        public static FloatingContainer ShowDialog(UIElement content, FrameworkElement owner, Size size, FloatingContainerParameters parameters)
        {
            var window = new Window
            {
                Content = content,
                Width = size.Width,
                Height = size.Height,
                Title = parameters.Title,
                Icon = parameters.Icon,
                ResizeMode = parameters.AllowSizing ? ResizeMode.CanResize : ResizeMode.NoResize,
                Owner = owner == null ? null : Window.GetWindow(owner)
            };
            var container = new FloatingContainer(window);
            if (parameters.ShowModal)
            {
                window.ShowDialog();
            }
            else
            {
                window.Show();
            }

            return container;
        }

        public void CloseDialog(bool dialogResult)
        {
            _window.Close();
        }
    }
}
