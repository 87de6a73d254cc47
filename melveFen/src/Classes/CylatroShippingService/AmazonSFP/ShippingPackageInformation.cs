/*
 * Keeps a shipping package together with its shipping web API label response and its Amazon
 * purchase-label response.
 */
using prireTec.classes.Models.Shipping;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.PurchaseShippingLabel;
using SS = CYLATRO.Shipping.CYLATROShippingWebAPI;

namespace melveFen.Classes.CylatroShippingService.AmazonSFP
{
    internal class ShippingPackageInformation
    {
        public IShippingVersandPaket Package { get; set; }
        public SS.LabelResponse LabelResponse { get; set; }
        public PurchaseShippingLabelResponse PurchaseShippingLabelResponse { get; set; }
    }
}
