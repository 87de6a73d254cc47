/*
 * Shows the parcel product settings as five delivery-option checkboxes plus nested controls for
 * cash on delivery, sender requirements, insurance and identity check. The designer code lays
 * these out, and the constructor then replaces the designer captions with localized resource
 * texts. Assigning DataSource registers the checkbox bindings on _binder, gives it the product
 * view model and hands each nested control its own sub view model. ValidateVm combines the results
 * of the nested controls' own checks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.Products
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PaketControl : ProductControlBase
    {
        public PaketControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the resource texts overwrite the captions the
            // designer set; in the other order the designer captions would remain.
            InitializeLocalizations();
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public override ProductViewModel DataSource
        {
            // Reads back whatever product view model was last given to _binder.
            get => _binder.DataSource;
            set
            {
                // The bindings are registered before the view model is assigned to _binder.
                InitializeBindings();

                _binder.DataSource = value;
                // The value must not be null, because these lines read its sub view models. Each
                // nested control receives only its own part of the product view model.
                ctrlIdentCheck.DataSource = value.PersonenbezogeneZustellvorgabenViewModel;
                ctrlCod.DataSource = value.CodViewModel;
                ctrlInsurance.DataSource = value.InsuranceViewModel;
                ctrlSenderRequirements.DataSource = value.SenderRequirementsViewModel;
            }
        }

        public sealed override void InitializeLocalizations()
        {
            gbDeliveryOptions.Text = CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi3_PaketControl_gbDeliveryOptions_Text;
            cbShipmentNotification.Text = CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi3_PaketControl_cbShipmentNotification_Text;
            cbParcelOutletRouting.Text = CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi3_PaketControl_cbParcelOutletRouting_Text;
            // The tooltip is attached to the info image next to the checkbox, not to the checkbox
            // itself.
            SetParcelOutletRoutingToolTip(ttParcelOutletRouting, imgParcelOutletRouting);
            cbNoNeighbourDelivery.Text =
                CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_PaketControl_cbNoNeighbourDelivery_Text;
            cbBulkyGoods.Text = CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi3_PaketControl_cbBulkyGoods_Text;
            cbPackagingReturn.Text = CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi3_PaketControl_cbPackagingReturn_Text;
        }

        private void InitializeBindings()
        {
            // Each call pairs a view-model flag with the matching private property below and the
            // checkbox it reads and writes.
            _binder.Bind(() => DataSource.ParcelOutletRouting, () => ParcelOutletRouting, cbParcelOutletRouting);
            _binder.Bind(() => DataSource.BulkFreight, () => BulkyGoods, cbBulkyGoods);
            _binder.Bind(() => DataSource.PackagingReturn, () => PackagingReturn, cbPackagingReturn);
            _binder.Bind(() => DataSource.ShipmentNotification, () => ShipmentNotification, cbShipmentNotification);
            _binder.Bind(() => DataSource.NoNeighbourDelivery, () => NoNeighbourDelivery, cbNoNeighbourDelivery);
        }

        private void SetParcelOutletRoutingToolTip(ToolTip tt, Control control)
        {
            string title = CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi3_PaketControl_cbParcelOutletRouting_ToolTip_Title;
            string text = CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi3_PaketControl_cbParcelOutletRouting_ToolTip_Text;
            // ToolTipTitle is a property of the whole ToolTip instance, so every control using
            // ttParcelOutletRouting would show this title.
            tt.ToolTipTitle = title;
            tt.SetToolTip(control, text);
        }

        /// <summary>
        /// Wrapper over the checkbox state, named for use in the binding expressions.
        /// </summary>
        private bool ParcelOutletRouting
        {
            get => cbParcelOutletRouting.Checked;
            set => cbParcelOutletRouting.Checked = value;
        }

        private bool BulkyGoods
        {
            get => cbBulkyGoods.Checked;
            set => cbBulkyGoods.Checked = value;
        }

        private bool PackagingReturn
        {
            get => cbPackagingReturn.Checked;
            set => cbPackagingReturn.Checked = value;
        }

        private bool ShipmentNotification
        {
            get => cbShipmentNotification.Checked;
            set => cbShipmentNotification.Checked = value;
        }

        private bool NoNeighbourDelivery
        {
            get => cbNoNeighbourDelivery.Checked;
            set => cbNoNeighbourDelivery.Checked = value;
        }

        public override bool ValidateVm()
        {
            // All three results are computed while the list is built, so every nested check runs
            // even when an earlier one fails. For example, true, false, true gives false. The
            // insurance control is not part of this check.
            return new List<bool>
            {
                ctrlSenderRequirements.ValidateVm(),
                ctrlIdentCheck.ValidateVm(),
                ctrlCod.ValidateVm()
            }.All(a => a);
        }
    }
}
