// Stand-in for DevExpress.Xpf.Grid.DragDrop.GridDropEventArgs (DevExpress WPF grid drag and drop): dragged rows are
// dropped on a grid, before, after or onto the target row, or into its data area.
using System;
using System.Collections;

namespace DevExpress.Xpf.Grid.DragDrop
{
    public class GridDropEventArgs : EventArgs
    {
        public GridDropEventArgs(object sourceControl, GridControl gridControl, IList draggedRows, object targetRow, DropTargetType dropTargetType)
        {
            SourceControl = sourceControl;
            GridControl = gridControl;
            DraggedRows = draggedRows;
            TargetRow = targetRow;
            DropTargetType = dropTargetType;
        }

        public object SourceControl { get; }

        public GridControl GridControl { get; }

        public IList DraggedRows { get; }

        public object TargetRow { get; }

        public DropTargetType DropTargetType { get; }

        public bool Handled { get; set; }
    }
}
