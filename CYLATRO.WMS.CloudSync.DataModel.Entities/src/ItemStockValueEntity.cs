/*
 * Gives the decimal stock value of one item in one warehouse.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class ItemStockValueEntity
{
    public Guid? WarehouseId { get; set; }
    public Guid? ItemId { get; set; }
    public decimal StockValue { get; set; }
}
