/*
 * Gives the decimal quantity required for one item in one warehouse.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class ReplenishmentArticleEntity
{
    public Guid? WarehouseId { get; set; }
    public Guid? ItemId { get; set; }
    public decimal RequiredQuantity { get; set; }
}
