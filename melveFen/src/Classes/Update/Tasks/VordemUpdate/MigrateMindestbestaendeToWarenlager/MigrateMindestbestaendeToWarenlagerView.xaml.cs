/*
 * WPF user control that presents the migration view model; its constructor only loads the XAML
 * markup.
 */
using CYLATRO.Wawi.Contracts.Mvcvm.View;
using System.Windows.Controls;

namespace melveFen.Classes.Update.Tasks.VordemUpdate.MigrateMindestbestaendeToWarenlager
{
    public partial class MigrateMindestbestaendeToWarenlagerView : UserControl, IViewFor<MigrateMindestbestaendeToWarenlagerViewModel>
    {
        public MigrateMindestbestaendeToWarenlagerView()
        {
            InitializeComponent();
        }
    }
}
