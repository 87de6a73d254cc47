/*
 * Turns mouse and WPF drag events of the grid behind a DevExpress table view into a drag of its
 * selected rows, leaving each decision to the StartDrag, DragOver and Drop handlers. OnSetup
 * follows DataControlChanged, and Unhook takes the handlers off one grid before the next is
 * hooked; the rows travel in a DraggedRows object that the receiving manager unwraps.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using CYLATRO.Wawi.Style.Behaviors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.DragDrop;

namespace CYLATRO.Wawi.Mvvm.DataList.TableView.Behaviors
{
    /// <summary>
    /// Drags the selected rows of the grid of a table view to the grids of other such managers (or within its own):
    /// <see cref="StartDrag" /> may refuse the drag, <see cref="DragOver" /> the drop on a grid, <see cref="Drop" />
    /// gets the rows, the target row and whether they go before, after or into the data area, and places them.
    /// </summary>
    public abstract class TableViewDragDropManagerWithDataContext<TContext> : BehaviorWithDataContextBase<DevExpress.Xpf.Grid.TableView, TContext>
        where TContext : class
    {
        private readonly DragDropManagerBase _manager = new DragDropManagerBase();
        private DevExpress.Xpf.Grid.GridControl _grid;
        /// <summary>
        /// Press position in grid coordinates; null when no drag may start.
        /// </summary>
        private Point? _dragStart;

        public event EventHandler<GridStartDragEventArgs> StartDrag;

        public event EventHandler<GridDragOverEventArgs> DragOver;

        public event EventHandler<GridDropEventArgs> Drop;

        protected override void DataContextAttached(TContext attachedContext)
        {
        }

        protected override void DataContextDetached(TContext detachedContext)
        {
        }

        /// <summary>
        /// Works on the view's grid, also when the view is given to its grid after this is attached.
        /// </summary>
        protected override void OnSetup()
        {
            base.OnSetup();
            // Calling the handler once by hand hooks a grid that is already set; the event covers
            // one set later.
            AssociatedObject.DataControlChanged += OnDataControlChanged;
            OnDataControlChanged(AssociatedObject, EventArgs.Empty);
        }

        protected override void OnCleanup()
        {
            // The event is dropped before Unhook so a late change cannot hook a grid again after
            // cleanup.
            AssociatedObject.DataControlChanged -= OnDataControlChanged;
            Unhook();
            base.OnCleanup();
        }

        private void OnDataControlChanged(object sender, EventArgs e)
        {
            Unhook();
            _grid = AssociatedObject.DataControl as DevExpress.Xpf.Grid.GridControl;
            if (_grid != null)
            {
                // Without AllowDrop the grid would never receive DragOver or Drop.
                _grid.AllowDrop = true;
                _grid.PreviewMouseLeftButtonDown += OnMouseDown;
                _grid.PreviewMouseMove += OnMouseMove;
                _grid.DragOver += OnDragOver;
                _grid.Drop += OnDrop;
            }
        }

        private void Unhook()
        {
            if (_grid != null)
            {
                _grid.PreviewMouseLeftButtonDown -= OnMouseDown;
                _grid.PreviewMouseMove -= OnMouseMove;
                _grid.DragOver -= OnDragOver;
                _grid.Drop -= OnDrop;
                _grid = null;
            }
        }

        private void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A press whose source has no DataGridRow above it clears the start, so no drag
            // begins.
            _dragStart = Row(e.OriginalSource) == null ? (Point?)null : e.GetPosition(_grid);
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (_dragStart == null || e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            var moved = e.GetPosition(_grid) - _dragStart.Value;
            // If both minima were 4, a move of 3 right and 2 down is ignored, while 4 right starts
            // the drag.
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }

            // Cleared before DoDragDrop, which blocks until the drag ends, so one press starts at
            // most one drag.
            _dragStart = null;
            var rows = _grid.SelectedItems.Cast<object>().ToList();
            var start = new GridStartDragEventArgs(_grid, rows);
            StartDrag?.Invoke(this, start);
            // A handler may set CanDrag false, and an empty selection cancels too.
            if (start.CanDrag && rows.Any())
            {
                System.Windows.DragDrop.DoDragDrop(_grid, new DataObject(typeof(DraggedRows), new DraggedRows(_manager, _grid, rows)), DragDropEffects.Move);
            }
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            // Data not wrapped by this manager type gives no drop effect.
            var dragged = e.Data.GetData(typeof(DraggedRows)) as DraggedRows;
            if (dragged == null)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            var over = new GridDragOverEventArgs(dragged.Manager, dragged.Grid, _grid, dragged.Rows);
            DragOver?.Invoke(this, over);
            e.Effects = over.AllowDrop ? DragDropEffects.Move : DragDropEffects.None;
            e.Handled = true;
        }

        private void OnDrop(object sender, DragEventArgs e)
        {
            var dragged = e.Data.GetData(typeof(DraggedRows)) as DraggedRows;
            if (dragged == null)
            {
                return;
            }

            var row = Row(e.OriginalSource);
            // Off any row the drop targets the data area; over a row the upper half inserts
            // before, the lower after: with a row 20 high, Y 8 inserts before, while Y 10 and Y 12
            // insert after.
            var target = DropTargetType.DataArea;
            if (row != null)
            {
                target = e.GetPosition(row).Y < row.ActualHeight / 2 ? DropTargetType.InsertRowsBefore : DropTargetType.InsertRowsAfter;
            }

            var drop = new GridDropEventArgs(dragged.Grid, _grid, dragged.Rows, row?.Item, target);
            Drop?.Invoke(this, drop);
            e.Handled = drop.Handled;
        }

        /// <summary>
        /// Walks up visual parents, or logical ones for non-visual elements such as text runs,
        /// until a DataGridRow or the root; null means outside any row.
        /// </summary>
        private static DataGridRow Row(object source)
        {
            var element = source as DependencyObject;
            while (element != null && !(element is DataGridRow))
            {
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }

            return (DataGridRow)element;
        }

        /// <summary>
        /// Its type is the data object's key, and a nested type differs for each TContext, so drops
        /// are recognised only from managers closed over the same TContext.
        /// </summary>
        private sealed class DraggedRows
        {
            public DraggedRows(DragDropManagerBase manager, DevExpress.Xpf.Grid.GridControl grid, IList rows)
            {
                Manager = manager;
                Grid = grid;
                Rows = rows;
            }

            public DragDropManagerBase Manager { get; }

            public DevExpress.Xpf.Grid.GridControl Grid { get; }

            public IList Rows { get; }
        }
    }
}
