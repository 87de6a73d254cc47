// Stand-in for DevExpress.Xpf.Grid.GridControl (DevExpress WPF grid): a plain WPF data grid whose data controller
// reports each new set of rows.
using System.Collections;
using System.Windows.Controls;
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    public class GridControl : DataGrid
    {
        public DataController DataController { get; } = new DataController();

        public DataViewBase View { get; set; }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            DataController.RaiseRefreshed();
        }
    }
}
