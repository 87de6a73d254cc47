// Stand-in for DevExpress.Xpf.Bars.BarButtonItem (DevExpress WPF bars): a plain WPF button.
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars
{
    public class BarButtonItem : Button
    {
    }
}
