/*
 * Holds a relocation count per warehouse with an optional relocation time.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class RelocationEntity
{
    public Guid? WarehouseId { get; set; }
    public DateTime? RelocatedAt { get; set; }
    public int RelocationsCount { get; set; }
}
