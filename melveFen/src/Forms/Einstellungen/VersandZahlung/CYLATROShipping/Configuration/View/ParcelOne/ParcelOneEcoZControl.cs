/*
 * Edits a single package-elimination flag of a view model through one checkbox. The DataSource
 * setter first binds the view-model property to the checkbox-backed PackageElimination property
 * and then gives the view model to the binder, which displays validation errors through
 * errorProvider1.
 */
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    public partial class ParcelOneEcoZControl : ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<IParcelOneEcoZViewModel> _binder;

        public ParcelOneEcoZControl()
        {
            InitializeComponent();
            // No binder exists in design mode, so DataSource is usable only at run time.
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<IParcelOneEcoZViewModel>(this, errorProvider1);
            }

            InitializeLocalizations();
        }

        public bool PackageElimination
        {
            get => cbxPackageElimination.Checked;
            set => cbxPackageElimination.Checked = value;
        }

        public IParcelOneEcoZViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Every assignment re-registers the binding before the new view model is handed
                // over.
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        public void InitializeLocalizations()
        {
            // Replaces the designer's fixed checkbox text with the resource string.
            cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneEcoZControl_cbxPackageElimination_Text;
        }

        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.PackageElimination,
                () => PackageElimination,
                cbxPackageElimination);
        }
    }
}
