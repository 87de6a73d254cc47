// Stand-in for DevExpress.Xpf.Grid.GridControl (DevExpress WPF): a plain WPF data grid.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public class GridControl : DataGrid
    {
    }
}
