// Stand-in for DevExpress.Xpf.Bars.BarSubItem (DevExpress WPF bars): a sub menu with its caption and entries.
using System.Windows;

namespace DevExpress.Xpf.Bars
{
    public class BarSubItem : DependencyObject, IBarItem
    {
        public object Content { get; set; }

        public CommonBarItemCollection Items { get; } = new CommonBarItemCollection();
    }
}
