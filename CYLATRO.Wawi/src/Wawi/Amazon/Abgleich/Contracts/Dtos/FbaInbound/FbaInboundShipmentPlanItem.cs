namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound
{
    /// <summary>
    /// An article of a planned shipment: its SKU, Amazon's fulfilment number (FNSKU) and the quantity.
    /// </summary>
    public class FbaInboundShipmentPlanItem
    {
        public string SellerSku { get; set; }

        public string FulfillmentNetworkSku { get; set; }

        public int Quantity { get; set; }
    }
}
