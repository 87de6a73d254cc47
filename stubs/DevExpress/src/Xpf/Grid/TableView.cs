// Stand-in for DevExpress.Xpf.Grid.TableView (DevExpress WPF grid): the view of a grid with its row menu entries; it
// reports a cell's editor about to show.
using System.Collections.ObjectModel;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Grid
{
    public class TableView : DataViewBase
    {
        public Collection<IBarManagerControllerAction> RowCellMenuCustomizations { get; } = new Collection<IBarManagerControllerAction>();

        public event ShowingEditorEventHandler ShowingEditor;

        internal void RaiseShowingEditor(ShowingEditorEventArgs e) => ShowingEditor?.Invoke(this, e);
    }
}
