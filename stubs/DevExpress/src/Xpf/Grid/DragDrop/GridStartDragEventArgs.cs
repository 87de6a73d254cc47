// Stand-in for DevExpress.Xpf.Grid.DragDrop.GridStartDragEventArgs (DevExpress WPF grid drag and drop): rows are about to
// be dragged from a grid; CanDrag false keeps them.
using System;
using System.Collections;

namespace DevExpress.Xpf.Grid.DragDrop
{
    public class GridStartDragEventArgs : EventArgs
    {
        public GridStartDragEventArgs(GridControl gridControl, IList draggedRows)
        {
            GridControl = gridControl;
            DraggedRows = draggedRows;
        }

        public GridControl GridControl { get; }

        public IList DraggedRows { get; }

        public bool CanDrag { get; set; } = true;
    }
}
