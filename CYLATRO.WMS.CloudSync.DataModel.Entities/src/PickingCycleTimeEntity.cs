/*
 * Holds a pick start time and a whole-second cycle duration per warehouse and picklist template.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class PickingCycleTimeEntity
{
    public Guid? WarehouseId { get; set; }
    public Guid? PicklistTemplateId { get; set; }
    public DateTime PickStartedAt { get; set; }
    public int CycleSeconds { get; set; }
}
