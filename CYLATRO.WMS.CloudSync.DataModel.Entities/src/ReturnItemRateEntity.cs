/*
 * Records one returned item position with its decimal quantity plus the order's channel, shipping
 * method, priority, prime flag and creation time; ids are nullable Guids, while CreatedAt is
 * DateTime.MinValue if never set.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class ReturnItemRateEntity
{
    public Guid? ReturnItemRatePositionId { get; set; }
    public Guid? WarehouseId { get; set; }
    public Guid? ItemId { get; set; }
    public decimal Quantity { get; set; }
    public Guid? SalesChannelId { get; set; }
    public Guid? ShippingMethodId { get; set; }
    public int OrderPriority { get; set; }
    public bool IsAmazonPrime { get; set; }
    public DateTime CreatedAt { get; set; }
}
