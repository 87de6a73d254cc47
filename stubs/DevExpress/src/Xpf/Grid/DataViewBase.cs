// Stand-in for DevExpress.Xpf.Grid.DataViewBase (DevExpress WPF grid): the view of a grid, which shows its column chooser.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public class DataViewBase : Control
    {
        public bool IsColumnChooserVisible { get; set; }
    }
}
