// Stand-in for DevExpress.Xpf.Grid.GridControl (DevExpress WPF grid): a plain WPF data grid whose data controller
// reports each new set of rows, and whose double click on a row is reported as the row's double click. Its columns
// (Columns) are the data grid's, its view a logical child that the grid's data context reaches; a cell about to be
// edited is reported to a table view as its editor showing.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    public class GridControl : DataControlBase
    {
        private DataViewBase _view;
        private IDisposable _dataUpdate;

        public GridControl()
        {
            Columns.CollectionChanged += (_, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    base.Columns.Clear();
                }

                foreach (GridColumn column in e.OldItems ?? new GridColumn[0])
                {
                    base.Columns.Remove(column);
                }

                foreach (GridColumn column in e.NewItems ?? new GridColumn[0])
                {
                    base.Columns.Add(column);
                }
            };
        }

        public DataController DataController { get; } = new DataController();

        public new GridColumnCollection Columns { get; } = new GridColumnCollection();

        public DataViewBase View
        {
            get { return _view; }
            set
            {
                if (_view != null)
                {
                    RemoveLogicalChild(_view);
                    _view.DataControl = null;
                }

                _view = value;
                if (_view != null)
                {
                    _view.DataControl = this;
                    AddLogicalChild(_view);
                }
            }
        }

        /// <summary>
        /// Holds back the refresh of the rows until <see cref="EndDataUpdate" />.
        /// </summary>
        public void BeginDataUpdate()
        {
            _dataUpdate = _dataUpdate ?? Items.DeferRefresh();
        }

        public void EndDataUpdate()
        {
            _dataUpdate?.Dispose();
            _dataUpdate = null;
        }

        protected override void OnBeginningEdit(DataGridBeginningEditEventArgs e)
        {
            base.OnBeginningEdit(e);
            if (View is TableView tableView && !e.Cancel)
            {
                var showing = new ShowingEditorEventArgs(e.Column as GridColumn, e.Row.Item);
                tableView.RaiseShowingEditor(showing);
                e.Cancel = showing.Cancel;
            }
        }

        public event EventHandler<RowDoubleClickEventArgs> RowDoubleClick;

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            DataController.RaiseRefreshed();
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (SelectedItem != null)
            {
                RowDoubleClick?.Invoke(this, new RowDoubleClickEventArgs(SelectedItem));
            }
        }
    }
}
