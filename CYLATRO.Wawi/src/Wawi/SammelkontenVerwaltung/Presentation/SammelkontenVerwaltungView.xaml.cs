using System.Windows.Controls;
using CYLATRO.Wawi.Contracts.Mvcvm.View;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Presentation
{
    /// <summary>
    /// The view of the collective accounts screen: their list and the command to read them anew.
    /// </summary>
    public partial class SammelkontenVerwaltungView : UserControl, IViewFor<SammelkontenVerwaltungViewModel>
    {
        public SammelkontenVerwaltungView()
        {
            InitializeComponent();
        }
    }
}
