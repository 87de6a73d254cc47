using System.Windows.Controls;

namespace CYLATRO.Wawi.Style.Controls
{
    /// <summary>
    /// The base of the views that the newer WPF modules place into tabs and windows.
    /// </summary>
    public class CylatroUserControl : UserControl
    {
    }
}
