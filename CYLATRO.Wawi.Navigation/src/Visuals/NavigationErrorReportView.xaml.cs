using CYLATRO.Wawi.Contracts.Mvcvm.View;
using System.ComponentModel;
using System.Windows.Controls;

namespace CYLATRO.Wawi.Navigation.Visuals
{
    /// <summary>
    /// Interaktionslogik für NavigationErrorReportView.xaml
    /// </summary>
    [DesignTimeVisible(false)]
    public partial class NavigationErrorReportView : UserControl, IViewFor<NavigationErrorReportViewModel>
    {
        /// <summary>
        /// Marked as the view for NavigationErrorReportViewModel; shows its message.
        /// </summary>
        public NavigationErrorReportView()
        {
            InitializeComponent();
        }
    }
}
