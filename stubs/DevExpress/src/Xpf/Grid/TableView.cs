// Stand-in for DevExpress.Xpf.Grid.TableView (DevExpress WPF grid): the view of a grid with its row menu entries.
using System.Collections.ObjectModel;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Grid
{
    public class TableView : DataViewBase
    {
        public Collection<IBarManagerControllerAction> RowCellMenuCustomizations { get; } = new Collection<IBarManagerControllerAction>();
    }
}
