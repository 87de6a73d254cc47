/*
 * Holds one plan line: seller SKU, fulfillment network SKU and quantity.
 */
namespace melveFen.Classes.plattformen.calls.amazon
{
    public class sInboundShipmentPlanItem
    {
        public string FulfillmentNetworkSKU;
        public int Quantity;
        public string SellerSKU;

        public sInboundShipmentPlanItem(string SellerSKU, string FulfillmentNetworkSKU, int Quantity)
        {
            // The parameters shadow the fields, so this. selects the field.
            this.SellerSKU = SellerSKU;
            this.FulfillmentNetworkSKU = FulfillmentNetworkSKU;
            this.Quantity = Quantity;
        }
    }
}
