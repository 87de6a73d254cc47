/*
 * Code-behind for the dialog's XAML view of AngebotsmappingViewModel; the constructor only loads
 * the markup through InitializeComponent.
 */
using CYLATRO.Wawi.Contracts.Mvcvm.View;
using CYLATRO.Wawi.Amazon.Angebotsmapping.UI;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.UI
{
    /// <summary>
    /// Interaction logic for AngebotsmappingView.xaml
    /// </summary>
    public partial class AngebotsmappingView : IViewFor<AngebotsmappingViewModel>
    {
        public AngebotsmappingView()
        {
            InitializeComponent();
        }
    }
}
