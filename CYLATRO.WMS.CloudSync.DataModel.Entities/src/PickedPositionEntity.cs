/*
 * Records one picked position: warehouse, item, picking user, decimal quantity and a nullable pick
 * time.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class PickedPositionEntity
{
    public Guid? PickPositionId { get; set; }
    public Guid? WarehouseId { get; set; }
    public Guid? ItemId { get; set; }
    public DateTime? PickedAt { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UserId { get; set; }
}
