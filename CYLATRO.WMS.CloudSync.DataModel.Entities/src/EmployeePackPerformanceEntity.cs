/*
 * Holds a per-user pack count for one warehouse and date; the ids default to null and the count to
 * zero.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class EmployeePackPerformanceEntity
{
    public Guid? WarehouseId { get; set; }
    public Guid? UserId { get; set; }
    public DateTime PackDate { get; set; }
    public int PackCount { get; set; }
}
