/*
 * Shows the six ParcelOne Plus delivery options as checkboxes and links them to an
 * IParcelOnePlusViewModel through the inherited _binder. The constructor builds the controls and
 * then overwrites their designer texts with resource strings. Assigning DataSource first registers
 * one binding per checkbox and only then hands the view model to the binder. Each option is
 * exposed as a bool property that reads and writes its checkbox's Checked state directly, with no
 * backing field.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products
{
    /// <summary>
    /// View for the ParcelOne Plus product
    /// </summary>
    public partial class ParcelPlusControl : ProductBaseControl<IParcelOnePlusViewModel>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public ParcelPlusControl()
        {
            // Must run first, because the checkboxes and the group box that the localization step
            // writes to are created here.
            InitializeComponent();
            InitializeLocalizations();
        }

        public override void InitializeLocalizations()
        {
            // Replaces the texts set in the designer, so the labels shown at runtime come from the
            // resource file rather than from the designer's hard-coded German or English strings.
            gbDeliveryOptions.Text = CYLATROShipping.Resources.CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelPlusControl_gbDeliveryOptions_Text;
            cbxPackageElimination.Text = CYLATROShipping.Resources.CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelPlusControl_cbxPackageElimination_Text;
            cbxBulkyGoods.Text = CYLATROShipping.Resources.CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelPlusControl_cbxBulkyGoods_Text;
            cbxTransportInsurance.Text = CYLATROShipping.Resources.CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelPlusControl_cbxTransportInsurance_Text;
            cbEnclosedReturn.Text = CYLATROShipping.Resources.CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelPlusControl_cbEnclosedReturn_Text;
            cbExpress.Text = CYLATROShipping.Resources.CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelPlusControl_cbExpress_Text;
            cbSelectedBulkRecipient.Text = CYLATROShipping.Resources.CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelPlusControl_cbSelectedBulkRecipient_Text;
        }

        /// <summary>
        /// Each Bind call pairs a view-model property, the matching bool property of this control
        /// and the checkbox that property wraps.
        /// </summary>
        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.PackageElimination, () => PackageElimination, cbxPackageElimination);

            _binder.Bind(() => DataSource.TransportInsurance, () => TransportInsurance, cbxTransportInsurance);

            _binder.Bind(() => DataSource.BulkyGoods, () => BulkyGoods, cbxBulkyGoods);

            // The view-model name differs from the checkbox name here: ReturnLabelEnabled is shown
            // through the "enclosed return" checkbox.
            _binder.Bind(() => DataSource.ReturnLabelEnabled, () => ReturnLabelEnabled, cbEnclosedReturn);

            _binder.Bind(() => DataSource.Express, () => Express, cbExpress);
            _binder.Bind(() => DataSource.SelectedBulkRecipients, () => SelectedBulkRecipients, cbSelectedBulkRecipient);
        }

        #region View Model

        /// <summary>
        /// Sets or gets the data source as an IParcelOnePlusViewModel.
        /// </summary>
        public override IParcelOnePlusViewModel DataSource
        {
            get => _binder.DataSource;
            // This setter calls InitializeBindings on every assignment, before the binder receives
            // the new view model.
            set
            {
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        #endregion

        #region Controls

        /// <summary>
        /// Gets or sets a boolean indication whether <see cref="Express"/> is checked or not.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Express { get => cbExpress.Checked; set => cbExpress.Checked = value; }

        /// <summary>
        /// Hidden keeps the designer from writing this runtime-only state into InitializeComponent;
        /// the same applies to the other option properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SelectedBulkRecipients { get => cbSelectedBulkRecipient.Checked; set => cbSelectedBulkRecipient.Checked = value; }

        /// <summary>
        /// Wraps the enclosed-return checkbox and is bound to the view model's ReturnLabelEnabled.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReturnLabelEnabled { get => cbEnclosedReturn.Checked; set => cbEnclosedReturn.Checked = value; }

        /// <summary>
        /// Gets or sets a boolean indication whether <see cref="BulkyGoods"/> is checked or not.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BulkyGoods { get => cbxBulkyGoods.Checked; set => cbxBulkyGoods.Checked = value; }

        /// <summary>
        /// Gets or sets a boolean indication whether <see cref="TransportInsurance"/> is checked or not.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TransportInsurance { get => cbxTransportInsurance.Checked; set => cbxTransportInsurance.Checked = value; }

        /// <summary>
        /// Gets or sets a boolean indication whether <see cref="PackageElimination"/> is checked or not.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PackageElimination { get => cbxPackageElimination.Checked; set => cbxPackageElimination.Checked = value; }

        #endregion
    }
}
