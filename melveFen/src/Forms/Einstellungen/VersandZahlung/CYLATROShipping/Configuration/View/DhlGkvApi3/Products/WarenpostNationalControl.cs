/*
 * Builds the Warenpost National settings panel in code. It is a single group box with
 * parcel-outlet-routing and shipment-notification check boxes. Setting DataSource binds both check
 * boxes through the inherited _binder. There are no child panels, so no sub view models are passed
 * on. ValidateVm is not overridden, so the inherited version applies.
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
    /// The settings of the product Warenpost National (DHL business customer API 3). No file holds this panel: it is written from its
    /// caller (ProductControlFactory), from what the product's strategy in WriteBackProductSettingsFactory writes, and
    /// from its resource texts (ShippingConfiguration_DhlGkvApi3_WarenpostNationalControl_*).
    /// </summary>
    [ToolboxItem(false)]
    public class WarenpostNationalControl : ProductControlBase
    {
        private readonly GroupBox gbDeliveryOptions = new GroupBox { Name = nameof(gbDeliveryOptions), AutoSize = true, Dock = DockStyle.Top };
        private readonly CheckBox cbParcelOutletRouting = new CheckBox { Name = nameof(cbParcelOutletRouting), AutoSize = true };
        private readonly CheckBox cbShipmentNotification = new CheckBox { Name = nameof(cbShipmentNotification), AutoSize = true };

        public WarenpostNationalControl()
        {
            var pnlOptions = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            // Parcel-outlet routing comes first in the flow, followed by shipment notification.
            pnlOptions.Controls.AddRange(new Control[] { cbParcelOutletRouting, cbShipmentNotification });
            gbDeliveryOptions.Controls.Add(pnlOptions);
            // Docked to the top: the last added comes first.
            Controls.AddRange(new Control[] { gbDeliveryOptions });

            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override ProductViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Both bindings are registered before the view model is assigned on the line after
                // them.
                _binder.Bind(() => DataSource.ParcelOutletRouting, () => ParcelOutletRouting, cbParcelOutletRouting);
                _binder.Bind(() => DataSource.ShipmentNotification, () => ShipmentNotification, cbShipmentNotification);
                // Unlike the sibling panels, nothing reads members of value after this assignment.
                _binder.DataSource = value;
            }
        }

        public sealed override void InitializeLocalizations()
        {
            gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_WarenpostNationalControl_gbDeliveryOptions_Text;
            cbParcelOutletRouting.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_WarenpostNationalControl_cbParcelOutletRouting_Text;
            cbShipmentNotification.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_WarenpostNationalControl_cbShipmentNotification_Text;
        }

        /// <summary>
        /// Binder target for the routing check box; reads and writes its Checked state.
        /// </summary>
        private bool ParcelOutletRouting
        {
            get => cbParcelOutletRouting.Checked;
            set => cbParcelOutletRouting.Checked = value;
        }

        private bool ShipmentNotification
        {
            get => cbShipmentNotification.Checked;
            set => cbShipmentNotification.Checked = value;
        }
    }
}
