// Stand-in for DevExpress.Xpf.Grid.DragDrop.GridDragOverEventArgs (DevExpress WPF grid drag and drop): dragged rows are
// over a grid; AllowDrop false refuses them there.
using System;
using System.Collections;

namespace DevExpress.Xpf.Grid.DragDrop
{
    public class GridDragOverEventArgs : EventArgs
    {
        public GridDragOverEventArgs(DragDropManagerBase sourceManager, object sourceControl, GridControl gridControl, IList draggedRows)
        {
            SourceManager = sourceManager;
            SourceControl = sourceControl;
            GridControl = gridControl;
            DraggedRows = draggedRows;
        }

        public DragDropManagerBase SourceManager { get; }

        public object SourceControl { get; }

        public GridControl GridControl { get; }

        public IList DraggedRows { get; }

        public bool AllowDrop { get; set; } = true;

        public bool Handled { get; set; }
    }
}
