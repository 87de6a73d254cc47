namespace CYLATRO.Wawi.Amazon.Client.Contracts.Dtos.FbaInbounds.ShipmentPlans
{
    /// <summary>
    /// Amazon's inbound service's answer to one shipment plan's request.
    /// </summary>
    public class AmazonShipmentPlanResponse
    {
        public AmazonShipmentPlanData Data { get; set; }
    }
}
