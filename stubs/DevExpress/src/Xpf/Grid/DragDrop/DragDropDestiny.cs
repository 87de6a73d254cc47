// Stand-in for DevExpress.Xpf.Grid.DragDrop.DragDropDestiny (DevExpress WPF grid drag and drop): what a drop would do.
namespace DevExpress.Xpf.Grid.DragDrop
{
    public enum DragDropDestiny
    {
        None,
        Internal,
        External
    }
}
