using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.Products
{
    /// <summary>
    /// The settings of the product Warenpost International (DHL business customer API 3). No file holds this panel: it is written from its
    /// caller (ProductControlFactory), from what the product's strategy in WriteBackProductSettingsFactory writes, and
    /// from its resource texts (ShippingConfiguration_DhlGkvApi3_WarenpostInternationalControl_*, the premium text of PaketInternationalControl).
    /// </summary>
    [ToolboxItem(false)]
    public class WarenpostInternationalControl : ProductControlBase
    {
        private readonly GroupBox gbServices = new GroupBox { Name = nameof(gbServices), AutoSize = true, Dock = DockStyle.Top };
        private readonly CheckBox cbPremium = new CheckBox { Name = nameof(cbPremium), AutoSize = true };
        private readonly ExportDocumentsSettingsControl ctrlExportDocuments = new ExportDocumentsSettingsControl { Name = nameof(ctrlExportDocuments), Dock = DockStyle.Top };

        public WarenpostInternationalControl()
        {
            var pnlOptions = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            pnlOptions.Controls.AddRange(new Control[] { cbPremium });
            gbServices.Controls.Add(pnlOptions);
            // Docked to the top: the last added comes first.
            Controls.AddRange(new Control[] { ctrlExportDocuments, gbServices });

            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override ProductViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                _binder.Bind(() => DataSource.Premium, () => Premium, cbPremium);
                _binder.DataSource = value;
                ctrlExportDocuments.DataSource = value.ExportDocumentsViewModel;
            }
        }

        public sealed override void InitializeLocalizations()
        {
            gbServices.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_WarenpostInternationalControl_gbServices_Text;
            cbPremium.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_PaketInternationalControl_cbPremium_Text;
        }

        private bool Premium
        {
            get => cbPremium.Checked;
            set => cbPremium.Checked = value;
        }

        public override bool ValidateVm()
        {
            // Every part validates, so each shows its errors.
            return new List<bool> { ctrlExportDocuments.ValidateVm() }.All(a => a);
        }
    }
}
