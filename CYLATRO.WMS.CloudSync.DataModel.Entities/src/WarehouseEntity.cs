/*
 * Describes a warehouse by id, name and an active flag, which is false by default.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class WarehouseEntity
{
    public Guid? Id { get; set; }
    public bool IsActive { get; set; }
    public string Name { get; set; } = string.Empty;
}
