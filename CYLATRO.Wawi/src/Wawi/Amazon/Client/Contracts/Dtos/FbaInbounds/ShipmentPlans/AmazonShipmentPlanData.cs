namespace CYLATRO.Wawi.Amazon.Client.Contracts.Dtos.FbaInbounds.ShipmentPlans
{
    /// <summary>
    /// The data of the answer to one shipment plan's request: the plan.
    /// </summary>
    public class AmazonShipmentPlanData
    {
        public AmazonShipmentPlanEntry Plan { get; set; }
    }
}
