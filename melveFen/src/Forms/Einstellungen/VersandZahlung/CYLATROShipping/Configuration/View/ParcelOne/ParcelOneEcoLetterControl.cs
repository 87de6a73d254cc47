/*
 * Edits three view-model flags through three checkboxes: hub confirmation, country confirmation
 * and package elimination. Each public property reads or writes one checkbox's Checked state.
 * Assigning DataSource registers one binding per property and then passes the view model to the
 * binder, which reports validation errors through errorProvider1.
 */
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    public partial class ParcelOneEcoLetterControl : ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<IParcelOneEcoLetterViewModel> _binder;

        public ParcelOneEcoLetterControl()
        {
            InitializeComponent();
            // Outside design mode only. Without the binder, the DataSource getter and setter
            // cannot work.
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<IParcelOneEcoLetterViewModel>(this, errorProvider1);
            }

            InitializeLocalizations();
        }

        public IParcelOneEcoLetterViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Binding before assigning means the binder already holds all three pairs when the
                // view model arrives.
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        public bool PackageElimination
        {
            get => cbxPackageElimination.Checked;
            set => cbxPackageElimination.Checked = value;
        }

        public bool CountryConfirmation
        {
            get => cbxCountryConfirmation.Checked;
            set => cbxCountryConfirmation.Checked = value;
        }

        public bool HubConfirmation
        {
            get => cbxHubConfirmation.Checked;
            set => cbxHubConfirmation.Checked = value;
        }

        public void InitializeLocalizations()
        {
            // Resource strings overwrite the designer texts. This runs from the constructor after
            // InitializeComponent.
            cbxHubConfirmation.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneEcoLetterControl_cbxHubConfirmation_Text;
            cbxCountryConfirmation.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneEcoLetterControl_cbxCountryConfirmation_Text;
            cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneEcoLetterControl_cbxPackageElimination_Text;
        }

        private void InitializeBindings()
        {
            // Each pair links a view-model property to the same-named checkbox property, and the
            // third argument names the control that owns that binding.
            _binder.Bind(() => DataSource.HubConfirmation,
                () => HubConfirmation,
                cbxHubConfirmation);

            _binder.Bind(() => DataSource.CountryConfirmation,
                () => CountryConfirmation,
                cbxCountryConfirmation);

            _binder.Bind(() => DataSource.PackageElimination,
                () => PackageElimination,
                cbxPackageElimination);
        }
    }
}
