/*
 * Holds capacity figures for one location within a warehouse zone: location volume, occupied
 * volume, total quantity and distinct item count. The volumes and the quantity are decimals; the
 * item count is an integer.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class WarehouseAreaUtilizationEntity
{
    public Guid? WarehouseId { get; set; }
    public Guid? WarehouseZoneId { get; set; }
    public Guid? WarehouseLocationId { get; set; }
    public decimal LocationVolume { get; set; }
    public decimal OccupiedVolume { get; set; }
    public decimal TotalQuantity { get; set; }
    public int DistinctItemsCount { get; set; }
}
