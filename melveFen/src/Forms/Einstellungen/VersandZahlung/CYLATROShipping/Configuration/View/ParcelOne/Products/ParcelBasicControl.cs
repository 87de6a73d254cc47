/*
 * Shows the delivery options of a ParcelOne basic parcel product as four checkboxes
 * (PackageElimination, TransportInsurance, ReturnLabelEnabled and Express) and keeps them in step
 * with a view model through the inherited _binder. The constructor builds the layout and then
 * applies the localized texts. Setting DataSource registers the bindings and then hands the view
 * model to the binder. Each bool property reads and writes its checkbox directly, so the binder
 * sees the control's state through them.
 */
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products
{
    public partial class ParcelBasicControl : ProductBaseControl<IParcelOneBasicViewModel>
    {
        public ParcelBasicControl()
        {
            // Creates the checkboxes that the next call relabels, so these two calls must stay in
            // this order.
            InitializeComponent();
            InitializeLocalizations();
        }

        public override void InitializeLocalizations()
        {
            // Overwrites the designer texts with the resource strings for this product.
            gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelBasicControl_gbDeliveryOptions_Text;

            cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelBasicControl_cbxPackageElimination_Text;
            cbxTransportInsurance.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelBasicControl_cbxTransportInsurance_Text;
            cbEnclosedReturn.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelBasicControl_cbEnclosedReturn_Text;
            cbExpress.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelBasicControl_cbExpress_Text;
        }

        private void InitializeBindings()
        {
            // Four bindings, one per checkbox; the cbEnclosedReturn checkbox is bound to the view
            // model's ReturnLabelEnabled, not to a property named after the checkbox.
            _binder.Bind(() => DataSource.PackageElimination,
                           () => PackageElimination,
                           cbxPackageElimination);

            _binder.Bind(() => DataSource.TransportInsurance,
                         () => TransportInsurance,
                         cbxTransportInsurance);

            _binder.Bind(() => DataSource.ReturnLabelEnabled,
                         () => ReturnLabelEnabled,
                         cbEnclosedReturn);

            _binder.Bind(() => DataSource.Express,
                () => Express,
                cbExpress);
        }

        /// <summary>
        /// Gibt das Viewmodel weiter
        /// </summary>
        public override IParcelOneBasicViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Unlike the letter-plus control, no child control receives the view model here;
                // the bindings are registered again on every assignment.
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        /// <summary>
        /// Hidden stops the designer from writing these runtime checkbox states into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Express
        {
            get => cbExpress.Checked;
            set => cbExpress.Checked = value;
        }

        /// <summary>
        /// Sendungsvernichtung
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PackageElimination
        {
            get => cbxPackageElimination.Checked;
            set => cbxPackageElimination.Checked = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TransportInsurance
        {
            get => cbxTransportInsurance.Checked;
            set => cbxTransportInsurance.Checked = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReturnLabelEnabled
        {
            get => cbEnclosedReturn.Checked;
            set => cbEnclosedReturn.Checked = value;
        }
    }
}
