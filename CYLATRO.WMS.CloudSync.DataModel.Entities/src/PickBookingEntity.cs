/*
 * Holds a decimal pick count for one warehouse location, with a pick time that may be null.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class PickBookingEntity
{
    public Guid? WarehouseId { get; set; }
    public Guid? WarehouseLocationId { get; set; }
    public decimal PickCount { get; set; }
    public DateTime? PickedAt { get; set; }
}
