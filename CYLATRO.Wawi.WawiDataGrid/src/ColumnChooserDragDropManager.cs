/*
 * Moves column models between the grids of a column chooser by drag and drop, based on the visible
 * and invisible column grid names. The start-drag, drag-over and drop handlers are attached on
 * first hookup and detached on cleanup. Dragging is blocked from the visible grid when it holds
 * one or no column. Drag-over refuses drops inside the same grid, except the invisible grid, and
 * refuses taking every visible column. Drop takes the rows out of the source list, inserts them
 * around the target row, refreshes sort order and moves the selection to the target grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.DragDrop;
using CYLATRO.Mvvm.BindingList;
using CYLATRO.Wawi.Mvvm.DataList.ColumnChooser;
using CYLATRO.Wawi.Mvvm.DataList.DataListView.Behaviors;
using CYLATRO.Wawi.Mvvm.DataList.GridControl;
using CYLATRO.Wawi.Mvvm.DataList.TableView.Behaviors;
using CYLATRO.Wawi.WawiDataGrid.Content;

namespace CYLATRO.Wawi.WawiDataGrid
{
    public class ColumnChooserDragDropManager : TableViewDragDropManagerWithDataContext<IGridControlViewModel<IColumnModel>>
    {
        /// <summary>
        /// The registered name drops the eight-character "Property" suffix, giving
        /// "ColumnChooserViewModel". Its default is null.
        /// </summary>
        public static readonly DependencyProperty ColumnChooserViewModelProperty = DependencyProperty.Register(
            nameof(ColumnChooserViewModelProperty).Substring(0, nameof(ColumnChooserViewModelProperty).Length-8),
            typeof(IDataGridColumnChooserViewModel),
            typeof(ColumnChooserDragDropManager),
            new PropertyMetadata(null));

        /// <inheritdoc />
        protected override void OnCleanup()
        {
            base.OnCleanup();
            this.StartDrag -= this.OnStartDrag;
            this.DragOver -= this.OnDragOver;
            this.Drop -= this.OnDrop;
        }

        /// <inheritdoc />
        protected override void OnFirstHookUp()
        {
            // Subscribed once on first hookup; OnCleanup removes these handlers after calling the
            // base cleanup.
            this.StartDrag += this.OnStartDrag;
            this.DragOver += this.OnDragOver;
            this.Drop += this.OnDrop;
        }

        private void OnDrop(object sender, GridDropEventArgs e)
        {
            var sourceControl = (GridControl)e.SourceControl;
            var targetControl = e.GridControl;
            var draggedRows = e.DraggedRows.OfType<IColumnModel>().ToList();
            var targetRow = e.TargetRow;
            
            // The target row serves as the insertion anchor. If it were also dragged, it would be
            // removed from the list before IndexOf runs and yield -1.
            if (targetRow != null && draggedRows.Contains(targetRow))
            {
                draggedRows.Remove((IColumnModel) targetRow);
            }

            if (sourceControl != null && targetControl != null && draggedRows.Any())
            {
                ((ObservableBindingList<IColumnModel>)sourceControl.ItemsSource).RemoveRange(draggedRows);
                var listSource = (ObservableBindingList<IColumnModel>)targetControl.ItemsSource;
                // The index is computed after the source removal, so it is correct when source and
                // target share a list. Without a target row it is Count - 1, and the pre-increment
                // below then appends at Count.
                var insertIdx = targetRow != null ? listSource.IndexOf((IColumnModel)targetRow) : listSource.Count - 1;
                switch (e.DropTargetType)
                {
                    // The rows go in at the target's index in order, pushing the target down.
                    // Example: target at index 1, rows A and B land at 1 and 2, and the target
                    // moves to 3.
                    case DropTargetType.InsertRowsBefore:
                        foreach (var column in draggedRows)
                        {
                            listSource.Insert(insertIdx++, column);
                        }

                        break;

                    case DropTargetType.None:
                    case DropTargetType.InsertRowsAfter:
                    case DropTargetType.InsertRowsIntoNode:
                    case DropTargetType.InsertRowsIntoGroup:
                    case DropTargetType.DataArea:
                        foreach (var column in draggedRows)
                        {
                            // Pre-increment places the rows after the anchor in order. Example:
                            // target at index 1, rows A and B land at 2 and 3.
                            listSource.Insert(++insertIdx, column);
                        }

                        break;

                    // Any other target type returns here without refreshing sort order or
                    // selection and without marking the event handled.
                    default:
                        return;
                }
                
                // Runs only after an insert case; it does nothing when no column chooser view
                // model is set.
                this.UpdateSortOder();

                ((GridControlViewModel<IColumnModel>)sourceControl.DataContext).UnSelectAll();
                ((GridControlViewModel<IColumnModel>)targetControl.DataContext).SelectItems(draggedRows);

                e.Handled = true;
            }
        }

        private void UpdateSortOder()
        {
            if (this.ColumnChooserViewModel != null)
            {
                this.ColumnChooserViewModel.UpdateSortorder();
            }
        }

        private void OnDragOver(object sender, GridDragOverEventArgs e)
        {
            // The destiny is reset to None first and set to Internal only in the refusal cases
            // below.
            e.SourceManager.ViewInfo.SetValue(DragDropAction.DestinyProperty, DragDropDestiny.None);
            var sourceControl = e.SourceControl as GridControl;
            var targetControl = e.GridControl;
            var draggedRows = e.DraggedRows;

            // A missing target grid, or a drop back into the same grid, is refused. The invisible
            // columns grid is the exception, so only that list can be reordered.
            if ((targetControl == null) || (Equals(targetControl, sourceControl) && targetControl.Name != nameof(DataGridColumnChooserView.InvisibleColumnsDataGrid)))
            {
                e.AllowDrop = false;
                e.SourceManager.ViewInfo.SetValue(DragDropAction.DestinyProperty, DragDropDestiny.Internal);
                e.Handled = true;
            }
            else if (sourceControl != null && sourceControl.Name == nameof(DataGridColumnChooserView.VisibleColumnsDataGrid) && draggedRows != null)
            {
                IEnumerable<IColumnModel> sourceItemSource = sourceControl.ItemsSource as IEnumerable<IColumnModel>;

                // Dragging every visible column would leave the visible grid empty. Example: with
                // 3 visible columns and 3 dragged rows, the drop is refused.
                if (sourceItemSource != null && sourceItemSource.Count() == draggedRows.Count)
                {
                    e.AllowDrop = false;
                    e.SourceManager.ViewInfo.SetValue(DragDropAction.DestinyProperty, DragDropDestiny.Internal);
                    e.Handled = true;
                }
            }
        }

        private void OnStartDrag(object sender, GridStartDragEventArgs e)
        {
            var itemSource = e.GridControl.ItemsSource as IEnumerable<IColumnModel>;
            // A null or non-IColumnModel ItemsSource counts as empty.
            var itemSourceOrEmpty = itemSource ?? Enumerable.Empty<IColumnModel>();

            // With one or no column left in the visible grid, dragging from it is refused, so at
            // least one visible column remains.
            if (e.GridControl.Name == nameof(DataGridColumnChooserView.VisibleColumnsDataGrid) && itemSourceOrEmpty.Count() <= 1)
            {
                e.CanDrag = false;
            }
        }

        /// <summary>
        /// CLR wrapper for ColumnChooserViewModelProperty. UpdateSortOder reads it and skips the
        /// refresh when it is null.
        /// </summary>
        public IDataGridColumnChooserViewModel ColumnChooserViewModel
        {
            get
            {
                return (IDataGridColumnChooserViewModel)this.GetValue(ColumnChooserViewModelProperty);
            }
            set
            {
                this.SetValue(ColumnChooserViewModelProperty, value);
            }
        }
    }
}
