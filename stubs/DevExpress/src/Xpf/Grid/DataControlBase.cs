// Stand-in for DevExpress.Xpf.Grid.DataControlBase (DevExpress WPF grid): the base of the grids, a plain WPF data grid.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public class DataControlBase : DataGrid
    {
    }
}
