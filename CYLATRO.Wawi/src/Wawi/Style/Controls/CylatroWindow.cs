using System.Windows;
using System.Windows.Input;
using CYLATRO.Mvvm.Command;

namespace CYLATRO.Wawi.Style.Controls
{
    /// <summary>
    /// The base of the desktop program's dialog windows: its OK command closes it with a positive result, which
    /// the window service saves.
    /// </summary>
    public class CylatroWindow : Window
    {
        public CylatroWindow()
        {
            OkCommand = new DelegateCommand(() => DialogResult = true);
        }

        public ICommand OkCommand { get; }
    }
}
