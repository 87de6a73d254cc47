/*
 * Builds the Paket Austria International settings panel in code. A delivery-options group box with
 * bulky-goods and shipment-notification check boxes sits above an endorsement panel, an
 * international insurance panel and an export-documents panel. Setting DataSource binds the two
 * check boxes through the inherited _binder and passes the endorsement, insurance and
 * export-documents sub view models to the matching child panels. ValidateVm runs all three child
 * checks and is true only when every one passes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.Products
{
    /// <summary>
    /// The settings of the product Paket Austria International (DHL business customer API 3). No file holds this panel: it is written from its
    /// caller (ProductControlFactory), from what the product's strategy in WriteBackProductSettingsFactory writes, and
    /// from its resource texts (ShippingConfiguration_DhlGkvApi3_PaketAustriaInternationalControl_*).
    /// </summary>
    [ToolboxItem(false)]
    public class PaketAustriaInternationalControl : ProductControlBase
    {
        private readonly GroupBox gbDeliveryOptions = new GroupBox { Name = nameof(gbDeliveryOptions), AutoSize = true, Dock = DockStyle.Top };
        private readonly CheckBox cbBulkyGoods = new CheckBox { Name = nameof(cbBulkyGoods), AutoSize = true };
        private readonly CheckBox cbShipmentNotification = new CheckBox { Name = nameof(cbShipmentNotification), AutoSize = true };
        private readonly EndorsementControl ctrlEndorsement = new EndorsementControl { Name = nameof(ctrlEndorsement), Dock = DockStyle.Top };
        /// <summary>
        /// An InternationalInsuranceControl, not the InsuranceControl of the domestic panels, yet
        /// it still receives value.InsuranceViewModel.
        /// </summary>
        private readonly InternationalInsuranceControl ctrlInsurance = new InternationalInsuranceControl { Name = nameof(ctrlInsurance), Dock = DockStyle.Top };
        private readonly ExportDocumentsSettingsControl ctrlExportDocuments = new ExportDocumentsSettingsControl { Name = nameof(ctrlExportDocuments), Dock = DockStyle.Top };

        public PaketAustriaInternationalControl()
        {
            var pnlOptions = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            pnlOptions.Controls.AddRange(new Control[] { cbBulkyGoods, cbShipmentNotification });
            gbDeliveryOptions.Controls.Add(pnlOptions);
            // Docked to the top: the last added comes first.
            Controls.AddRange(new Control[] { ctrlExportDocuments, ctrlInsurance, ctrlEndorsement, gbDeliveryOptions });

            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override ProductViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // BulkyGoods is bound to the view model's BulkFreight property. Both bindings are
                // registered before _binder gets the view model.
                _binder.Bind(() => DataSource.BulkFreight, () => BulkyGoods, cbBulkyGoods);
                _binder.Bind(() => DataSource.ShipmentNotification, () => ShipmentNotification, cbShipmentNotification);
                _binder.DataSource = value;
                // The three child assignments dereference value, so a null view model is not
                // accepted here.
                ctrlEndorsement.DataSource = value.EndorsementViewModel;
                ctrlInsurance.DataSource = value.InsuranceViewModel;
                ctrlExportDocuments.DataSource = value.ExportDocumentsViewModel;
            }
        }

        public sealed override void InitializeLocalizations()
        {
            gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_PaketAustriaInternationalControl_gbDeliveryOptions_Text;
            cbBulkyGoods.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_PaketAustriaInternationalControl_cbBulkyGoods_Text;
            cbShipmentNotification.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_PaketAustriaInternationalControl_cbShipmentNotification_Text;
        }

        private bool BulkyGoods
        {
            get => cbBulkyGoods.Checked;
            set => cbBulkyGoods.Checked = value;
        }

        private bool ShipmentNotification
        {
            get => cbShipmentNotification.Checked;
            set => cbShipmentNotification.Checked = value;
        }

        /// <summary>
        /// All three child results are computed before All runs. For example, endorsement true,
        /// insurance false and export documents true gives false after all three have run.
        /// </summary>
        public override bool ValidateVm()
        {
            // Every part validates, so each shows its errors.
            return new List<bool> { ctrlEndorsement.ValidateVm(), ctrlInsurance.ValidateVm(), ctrlExportDocuments.ValidateVm() }.All(a => a);
        }
    }
}
