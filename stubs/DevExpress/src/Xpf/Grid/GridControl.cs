// Stand-in for DevExpress.Xpf.Grid.GridControl (DevExpress WPF grid): a plain WPF data grid whose data controller
// reports each new set of rows, and whose double click on a row is reported as the row's double click.
using System;
using System.Collections;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    public class GridControl : DataGrid
    {
        public DataController DataController { get; } = new DataController();

        public DataViewBase View { get; set; }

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
