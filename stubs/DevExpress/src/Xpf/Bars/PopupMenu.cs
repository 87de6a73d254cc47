// Stand-in for DevExpress.Xpf.Bars.PopupMenu (DevExpress WPF bars): a pop-up menu with its entries.
using System.Windows;

namespace DevExpress.Xpf.Bars
{
    public class PopupMenu : DependencyObject
    {
        public CommonBarItemCollection Items { get; } = new CommonBarItemCollection();
    }
}
