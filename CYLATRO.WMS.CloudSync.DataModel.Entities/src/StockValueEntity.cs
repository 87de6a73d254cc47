/*
 * Gives the decimal stock value per warehouse and item group.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class StockValueEntity
{
    public Guid? WarehouseId { get; set; }
    public Guid? ItemGroupId { get; set; }
    public decimal StockValue { get; set; }
}
