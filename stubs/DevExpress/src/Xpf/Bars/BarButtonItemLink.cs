// Stand-in for DevExpress.Xpf.Bars.BarButtonItemLink (DevExpress WPF bars): a menu entry naming the item it shows.
using System.Windows;

namespace DevExpress.Xpf.Bars
{
    public class BarButtonItemLink : DependencyObject, IBarItem
    {
        public string BarItemName { get; set; }
    }
}
