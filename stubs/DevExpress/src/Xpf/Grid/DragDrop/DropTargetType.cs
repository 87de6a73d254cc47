// Stand-in for DevExpress.Xpf.Grid.DragDrop.DropTargetType (DevExpress WPF grid drag and drop): where dragged rows land.
namespace DevExpress.Xpf.Grid.DragDrop
{
    public enum DropTargetType
    {
        None,
        InsertRowsBefore,
        InsertRowsAfter,
        InsertRowsIntoNode,
        InsertRowsIntoGroup,
        DataArea
    }
}
