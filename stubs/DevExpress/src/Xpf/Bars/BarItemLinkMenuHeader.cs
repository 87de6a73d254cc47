// Stand-in for DevExpress.Xpf.Bars.BarItemLinkMenuHeader (DevExpress WPF bars): a menu entry naming the item it shows.
using System.Windows;

namespace DevExpress.Xpf.Bars
{
    public class BarItemLinkMenuHeader : DependencyObject, IBarItem
    {
        public string BarItemName { get; set; }
    }
}
