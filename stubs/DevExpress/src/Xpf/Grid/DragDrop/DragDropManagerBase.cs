// Stand-in for DevExpress.Xpf.Grid.DragDrop.DragDropManagerBase (DevExpress WPF grid drag and drop): the manager a drag
// starts from, with the view information of the running drag.
using System.Windows;

namespace DevExpress.Xpf.Grid.DragDrop
{
    public class DragDropManagerBase
    {
        public DependencyObject ViewInfo { get; } = new DependencyObject();
    }
}
