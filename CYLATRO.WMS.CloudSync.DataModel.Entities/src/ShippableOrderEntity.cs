/*
 * Describes one shippable order by warehouse, channel, shipping method, priority and prime flag;
 * unlike ReturnEntity, its creation time is nullable.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class ShippableOrderEntity
{
    public Guid? ShippableOrderId { get; set; }
    public Guid? WarehouseId { get; set; }
    public Guid? SalesChannelId { get; set; }
    public Guid? ShippingMethodId { get; set; }
    public int OrderPriority { get; set; }
    public bool IsAmazonPrime { get; set; }
    public DateTime? CreatedAt { get; set; }
}
