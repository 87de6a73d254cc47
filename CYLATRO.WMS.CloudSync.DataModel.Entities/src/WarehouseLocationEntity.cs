/*
 * Maps a warehouse location id to its name, empty by default.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class WarehouseLocationEntity
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
