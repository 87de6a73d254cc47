/*
 * Holds current stock and the 90-day consumption quantity for one item and item group in one
 * warehouse, both as decimals.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class ItemStockEntity
{
    public Guid? WarehouseId { get; set; }
    public Guid? ItemId { get; set; }
    public Guid? ItemGroupId { get; set; }
    public decimal CurrentStock { get; set; }
    public decimal ConsumptionQuantity90Days { get; set; }
}
