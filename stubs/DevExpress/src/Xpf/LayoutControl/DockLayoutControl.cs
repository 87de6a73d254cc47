// Stand-in for DevExpress.Xpf.LayoutControl.DockLayoutControl (DevExpress WPF): a plain WPF dock panel.
using System.Windows.Controls;

namespace DevExpress.Xpf.LayoutControl
{
    public class DockLayoutControl : DockPanel
    {
    }
}
