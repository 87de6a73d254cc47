namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound
{
    /// <summary>
    /// One article of an inbound shipment (plan) request: its offer's SKU, ASIN and condition, the quantity, and who labels
    /// and prepares it (Amazon's values, see the inbound service).
    /// </summary>
    public class FbaInboundShipmentPlanRequestItem
    {
        public string SellerSku { get; set; }

        public int Quantity { get; set; }

        public string ASIN { get; set; }

        public string Condition { get; set; }

        public string LabelOwner { get; set; }

        public string PrepOwner { get; set; }
    }
}
