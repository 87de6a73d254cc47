namespace CYLATRO.Wawi.Amazon.Client.Contracts.Dtos.FbaInbounds.ShipmentPlans
{
    /// <summary>
    /// One inbound shipment plan of Amazon FBA as Amazon's inbound service reports it: its id and its status (the
    /// external value of an FbaInboundStatus).
    /// </summary>
    public class AmazonShipmentPlanEntry
    {
        public string PlanId { get; set; }

        public string Status { get; set; }
    }
}
