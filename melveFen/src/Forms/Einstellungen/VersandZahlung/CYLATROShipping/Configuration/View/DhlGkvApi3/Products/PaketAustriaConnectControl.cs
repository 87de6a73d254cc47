using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.Products
{
    /// <summary>
    /// The settings of the product Paket Austria Connect (DHL business customer API 3). No file holds this panel: it is written from its
    /// caller (ProductControlFactory), from what the product's strategy in WriteBackProductSettingsFactory writes, and
    /// from its resource texts (ShippingConfiguration_DhlGkvApi3_PaketAustriaConnectControl_*); its options are Paket Austria's.
    /// </summary>
    [ToolboxItem(false)]
    public class PaketAustriaConnectControl : PaketAustriaControl
    {
        public sealed override void InitializeLocalizations()
        {
            gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_PaketAustriaConnectControl_gbDeliveryOptions_Text;
            cbBulkyGoods.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_PaketAustriaConnectControl_cbBulkyGoods_Text;
            cbShipmentNotification.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_PaketAustriaConnectControl_cbShipmentNotification_Text;
        }
    }
}
