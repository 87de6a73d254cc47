using System.Windows.Controls;

namespace CYLATRO.Wawi.Style.UserControls
{
    /// <summary>
    /// The base of the desktop program's WPF views.
    /// </summary>
    public class WawiUserControl : UserControl
    {
    }
}
