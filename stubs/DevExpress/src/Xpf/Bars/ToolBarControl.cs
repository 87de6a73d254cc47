// Stand-in for DevExpress.Xpf.Bars.ToolBarControl (DevExpress WPF bars): a plain WPF tool bar.
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars
{
    public class ToolBarControl : ToolBar
    {
    }
}
