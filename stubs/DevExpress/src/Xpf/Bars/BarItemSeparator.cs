// Stand-in for DevExpress.Xpf.Bars.BarItemSeparator (DevExpress WPF bars): a separator line of a menu.
using System.Windows;

namespace DevExpress.Xpf.Bars
{
    public class BarItemSeparator : DependencyObject, IBarItem
    {
    }
}
