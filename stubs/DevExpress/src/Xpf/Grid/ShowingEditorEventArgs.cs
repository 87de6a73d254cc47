// Stand-in for DevExpress.Xpf.Grid.ShowingEditorEventArgs (DevExpress WPF grid): a cell's editor is about to open;
// Cancel keeps it closed.
using System.ComponentModel;

namespace DevExpress.Xpf.Grid
{
    public class ShowingEditorEventArgs : CancelEventArgs
    {
        public ShowingEditorEventArgs(GridColumn column, object row)
        {
            Column = column;
            Row = row;
        }

        public GridColumn Column { get; }

        public object Row { get; }
    }
}
