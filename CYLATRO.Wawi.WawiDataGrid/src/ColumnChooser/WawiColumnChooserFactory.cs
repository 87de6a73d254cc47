/*
 * Creates a WawiColumnChooser only when the hosting control is a DevExpress DataViewBase; for any
 * other control Create returns null, and no chooser is built.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

namespace CYLATRO.Wawi.WawiDataGrid.ColumnChooser
{
    internal class WawiColumnChooserFactory : IColumnChooserFactory
    {
        IColumnChooser IColumnChooserFactory.Create(Control hostingControl)
        {
            DataViewBase dataHostControl = hostingControl as DataViewBase;
            return dataHostControl == null ? null : new WawiColumnChooser(dataHostControl);
        }
    }
}
