// Stand-in for DevExpress.Xpf.Grid.DragDrop.DragDropAction (DevExpress WPF grid drag and drop): the destiny a drag over a
// grid shows, kept on the drag's view information.
using System.Windows;

namespace DevExpress.Xpf.Grid.DragDrop
{
    public static class DragDropAction
    {
        public static readonly DependencyProperty DestinyProperty = DependencyProperty.RegisterAttached(
            "Destiny", typeof(DragDropDestiny), typeof(DragDropAction), new PropertyMetadata(DragDropDestiny.None));
    }
}
