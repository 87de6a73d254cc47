/*
 * Records a sold quantity of one item and item group in a warehouse, stamped with the order's
 * creation time.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class SoldItemEntity
{
    public DateTime OrderCreatedAt { get; set; }
    public Guid? ItemId { get; set; }
    public Guid? ItemGroupId { get; set; }
    public decimal Quantity { get; set; }
    public Guid? WarehouseId { get; set; }
}
