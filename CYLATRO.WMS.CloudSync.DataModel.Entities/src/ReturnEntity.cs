/*
 * Describes one returned order with warehouse, sales channel, shipping method, priority, a prime
 * flag and a non-nullable creation time, which is DateTime.MinValue if never set.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class ReturnEntity
{
    public Guid? OrderId { get; set; }
    public Guid? WarehouseId { get; set; }
    public Guid? SalesChannelId { get; set; }
    public Guid? ShippingMethodId { get; set; }
    public int OrderPriority { get; set; }
    public bool IsAmazonPrime { get; set; }
    public DateTime CreatedAt { get; set; }
}
