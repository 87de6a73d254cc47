/*
 * Code-behind for the XAML view that shows a DataGridColumnChooserViewModel; it only runs
 * InitializeComponent, and DesignTimeVisible(false) keeps it out of designer toolboxes.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using CYLATRO.Wawi.Contracts.Dialog;
using CYLATRO.Wawi.Contracts.Mvcvm.View;
using CYLATRO.Wawi.Style.UserControls;
using DevExpress.Xpf.Grid;

namespace CYLATRO.Wawi.WawiDataGrid.Content
{
    [DesignTimeVisible(false)]
    public partial class DataGridColumnChooserView : WawiUserControl, IViewFor<DataGridColumnChooserViewModel>
    {
        public DataGridColumnChooserView()
        {
            InitializeComponent();
        }
    }
}
