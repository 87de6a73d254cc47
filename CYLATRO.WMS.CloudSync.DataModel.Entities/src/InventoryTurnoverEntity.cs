/*
 * Holds one day's Cogs amount and end-of-day inventory value, keyed by date, warehouse, item group
 * and item; Date is a DateOnly, so no time of day is kept.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class InventoryTurnoverEntity
{
    public DateOnly Date { get; set; }
    public Guid? WarehouseId { get; set; }
    public Guid? ItemGroupId { get; set; }
    public Guid? ItemId { get; set; }
    public decimal Cogs { get; set; }
    public decimal InventoryValueEndDay { get; set; }
}
