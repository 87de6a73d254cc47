// Stand-in for DevExpress.Xpf.Grid.RowDoubleClickEventArgs (DevExpress WPF grid): a double click on a grid row.
using System;

namespace DevExpress.Xpf.Grid
{
    public class RowDoubleClickEventArgs : EventArgs
    {
        public RowDoubleClickEventArgs(object row)
        {
            Row = row;
        }

        public object Row { get; }
    }
}
