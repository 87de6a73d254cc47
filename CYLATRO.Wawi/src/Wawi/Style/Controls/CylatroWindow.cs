using System;
using System.Windows;
using System.Windows.Input;
using CYLATRO.Mvvm.Command;

namespace CYLATRO.Wawi.Style.Controls
{
    /// <summary>
    /// The base of the desktop program's dialog windows: its OK command closes it with a positive result, which
    /// the window service saves; a window shown without waiting (modeless) reports it as <see cref="Confirmed" />
    /// instead, to the window service that saves and closes it.
    /// </summary>
    public class CylatroWindow : Window
    {
        public CylatroWindow()
        {
            OkCommand = new DelegateCommand(() =>
            {
                if (Confirmed != null)
                {
                    Confirmed(this, EventArgs.Empty);
                }
                else
                {
                    DialogResult = true;
                }
            });
        }

        public ICommand OkCommand { get; }

        public event EventHandler Confirmed;
    }
}
