/*
 * Counts total, occupied and free locations per warehouse zone; the three counts are stored
 * separately and none is computed from the others.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class WarehouseUtilizationEntity
{
    public Guid? WarehouseId { get; set; }
    public Guid? WarehouseZoneId { get; set; }
    public int TotalLocations { get; set; }
    public int OccupiedLocations { get; set; }
    public int FreeLocations { get; set; }
}
