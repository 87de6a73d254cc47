// Stand-in for DevExpress.Xpf.Grid.IColumnChooserFactory (DevExpress WPF grid): makes the column chooser of a view.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public interface IColumnChooserFactory
    {
        IColumnChooser Create(Control owner);
    }
}
