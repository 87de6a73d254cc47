/*
 * Shows the delivery options of a ParcelOne letter-plus product as two checkboxes and keeps them
 * in step with a view model through the inherited _binder. Setting DataSource registers the
 * bindings and hands the view model to the binder. It then passes the same view model on to the
 * embedded certified-mail control, so both edit one object.
 */
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products
{
    public partial class LetterPlusControl : ProductBaseControl<IParcelOnePlusLetterViewModel>
    {
        public LetterPlusControl()
        {
            // Must run before the localization step, because it creates the group box and
            // checkboxes whose texts are replaced there.
            InitializeComponent();
            InitializeLocalizations();
        }

        public override void InitializeLocalizations()
        {
            // Replaces the texts set in the designer with the resource strings.
            gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterPlusControl_gbDeliveryOptions_Text;

            cbxHubConfirmation.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterPlusControl_cbxHubConfirmation_Text;
            cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterPlusControl_cbPackageElimination_Text;
        }

        private void InitializeBindings()
        {
            // Each call pairs a view model property with the matching property of this control and
            // the checkbox that shows it.
            _binder.Bind(() => DataSource.HubConfirmation,
                         () => HubConfirmation,
                         cbxHubConfirmation);

            _binder.Bind(() => DataSource.PackageElimination,
                         () => PackageElimination,
                         cbxPackageElimination);
        }

        /// <summary>
        /// Gibt das Viewmodel weiter
        /// </summary>
        public override IParcelOnePlusLetterViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Bindings are registered before the view model is handed to the binder, and again
                // on every assignment.
                InitializeBindings();
                _binder.DataSource = value;
                ctrlEinschreiben.DataSource = value;
            }
        }

        /// <summary>
        /// Sendungsvernichtung
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PackageElimination
        {
            // The checkbox state is the value itself; Hidden keeps the designer from writing it
            // into InitializeComponent.
            get => cbxPackageElimination.Checked;
            set => cbxPackageElimination.Checked = value;
        }

        /// <summary>
        /// HUB Nachweis
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HubConfirmation
        {
            get => cbxHubConfirmation.Checked;
            set => cbxHubConfirmation.Checked = value;
        }
    }
}
