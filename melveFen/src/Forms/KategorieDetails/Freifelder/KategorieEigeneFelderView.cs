/*
 * Windows Forms user control that hosts a WPF ContentControl inside an ElementHost. Assigning
 * ViewModel sets it as both DataContext and Content, so WPF renders the view model through its
 * templates. In design mode no WPF content is created.
 */
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using CYLATRO.Mvvm.ViewModels;
using melveFen.WawiKern;
using CYLATRO.WPF.Extensions;

namespace melveFen.Forms.KategorieDetails.Freifelder
{
    [ToolboxItem(false)]
    public partial class KategorieEigeneFelderView : System.Windows.Forms.UserControl
    {
        private readonly ContentControl     _wpfContent;
        private          IDeprecatedViewModel _viewModel;

        public KategorieEigeneFelderView()
        {
            InitializeComponent();

            // _wpfContent stays null here, so the ViewModel setter relies on running outside
            // design mode.
            if (DesignMode)
                return;

            _wpfContent      = ContentControlFactory.CreateContentControlWithDevExpressTheme();
            wpfHost.Child = _wpfContent;
        }

        /// <summary>
        /// Hidden so the designer does not serialize the view model into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDeprecatedViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                // Assigning the same instance again leaves DataContext and Content as they are.
                if (_viewModel != value)
                {
                    _viewModel               = value;
                    _wpfContent.DataContext  = value;
                    _wpfContent.Content      = value;
                }
            }
        }
    }
}
