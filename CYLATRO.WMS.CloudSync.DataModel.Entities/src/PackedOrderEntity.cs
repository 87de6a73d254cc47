/*
 * Records one packed order with warehouse, sales channel and shipping method ids, two flags, a
 * priority and several timestamps.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class PackedOrderEntity
{
    public Guid? PackedOrderId { get; set; }
    public Guid? WarehouseId { get; set; }
    public Guid? SalesChannelId { get; set; }
    public Guid? ShippingMethodId { get; set; }
    public bool IsAmazonPrime { get; set; }
    public bool IsPartialShipment { get; set; }
    /// <summary>
    /// Durations are whole seconds; null, unlike zero, leaves a duration or time unset, and the
    /// same holds for the other nullable fields.
    /// </summary>
    public int? PackingDurationSeconds { get; set; }
    public DateTime? OrderCreatedAt { get; set; }
    public int? LeadTimeSeconds { get; set; }
    public int OrderPriority { get; set; }
    public DateTime? PackedAt { get; set; }
    public DateTime? ExpectedDeliveryDate { get; set; }
}
