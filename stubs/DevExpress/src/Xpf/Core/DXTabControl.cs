// Stand-in for DevExpress.Xpf.Core.DXTabControl (DevExpress WPF): a plain WPF tab control.
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    public class DXTabControl : TabControl
    {
    }
}
