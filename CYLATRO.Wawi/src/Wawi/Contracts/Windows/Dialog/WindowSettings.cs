using System.Windows;

namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// How a dialog window is shown.
    /// </summary>
    public class WindowSettings
    {
        public Size MinSize { get; set; }

        public Size MaxSize { get; set; }

        public bool CanResize { get; set; }
    }
}
