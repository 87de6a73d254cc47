/*
 * Builds the Europaket settings panel in code. The panel has a group box with one
 * shipment-notification check box, stacked above an insurance panel and an export-documents panel.
 * Assigning DataSource binds the check box through the inherited _binder. It also passes the
 * insurance and export-documents sub view models to the two child panels, so all three parts edit
 * pieces of one ProductViewModel. ValidateVm asks both child panels and is true only when both
 * pass.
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
    /// The settings of the product Europaket (DHL business customer API 3). No file holds this panel: it is written from its
    /// caller (ProductControlFactory), from what the product's strategy in WriteBackProductSettingsFactory writes, and
    /// from its resource texts (ShippingConfiguration_DhlGkvApi3_EuropaketControl_*).
    /// </summary>
    [ToolboxItem(false)]
    public class EuropaketControl : ProductControlBase
    {
        private readonly GroupBox gbDeliveryOptions = new GroupBox { Name = nameof(gbDeliveryOptions), AutoSize = true, Dock = DockStyle.Top };
        private readonly CheckBox cbShipmentNotification = new CheckBox { Name = nameof(cbShipmentNotification), AutoSize = true };
        private readonly InsuranceControl ctrlInsurance = new InsuranceControl { Name = nameof(ctrlInsurance), Dock = DockStyle.Top };
        private readonly ExportDocumentsSettingsControl ctrlExportDocuments = new ExportDocumentsSettingsControl { Name = nameof(ctrlExportDocuments), Dock = DockStyle.Top };

        public EuropaketControl()
        {
            // The flow panel lays the option check boxes out inside the group box; a new delivery
            // option is added by extending this AddRange.
            var pnlOptions = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            pnlOptions.Controls.AddRange(new Control[] { cbShipmentNotification });
            gbDeliveryOptions.Controls.Add(pnlOptions);
            // Docked to the top: the last added comes first.
            Controls.AddRange(new Control[] { ctrlExportDocuments, ctrlInsurance, gbDeliveryOptions });

            // Texts are applied last, after every control they name exists. The override is
            // sealed, so no subclass can replace it while this constructor runs.
            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override ProductViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // The check box binding is registered before the view model is handed to _binder,
                // the same order ExportDocumentsSettingsControl uses.
                _binder.Bind(() => DataSource.ShipmentNotification, () => ShipmentNotification, cbShipmentNotification);
                _binder.DataSource = value;
                // The child assignments read members of value, so value must not be null here.
                ctrlInsurance.DataSource = value.InsuranceViewModel;
                ctrlExportDocuments.DataSource = value.ExportDocumentsViewModel;
            }
        }

        public sealed override void InitializeLocalizations()
        {
            gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_EuropaketControl_gbDeliveryOptions_Text;
            cbShipmentNotification.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_EuropaketControl_cbShipmentNotification_Text;
        }

        private bool ShipmentNotification
        {
            get => cbShipmentNotification.Checked;
            set => cbShipmentNotification.Checked = value;
        }

        /// <summary>
        /// Both child results are computed while the list is built, before All runs. For example,
        /// insurance false and export documents true still calls both and returns false.
        /// </summary>
        public override bool ValidateVm()
        {
            // Every part validates, so each shows its errors.
            return new List<bool> { ctrlInsurance.ValidateVm(), ctrlExportDocuments.ValidateVm() }.All(a => a);
        }
    }
}
