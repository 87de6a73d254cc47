/*
 * Flags whether one order position in a warehouse is picked as of a reference timestamp.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class PickedVsOpenPositionEntity
{
    public Guid? OrderPositionId { get; set; }
    public Guid? WarehouseId { get; set; }
    public DateTime ReferenceTimestamp { get; set; }
    public bool IsPicked { get; set; }
}
