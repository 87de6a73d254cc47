/*
 * Counts potential orders as an integer for one picklist template in one warehouse.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class PicklistTemplateOrdersEntity
{
    public Guid? WarehouseId { get; set; }
    public Guid? PicklistTemplateId { get; set; }
    public int PotentialOrderCount { get; set; }
}
