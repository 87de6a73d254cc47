/*
 * Describes a picklist in a warehouse with an integer status code and a creation time.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class OpenPicklistEntity
{
    public Guid? PicklistId { get; set; }
    public Guid? WarehouseId { get; set; }
    public int Status { get; set; }
    public DateTime CreatedAt { get; set; }
}
