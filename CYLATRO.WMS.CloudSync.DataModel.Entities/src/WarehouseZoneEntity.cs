/*
 * Maps a warehouse zone id to its abbreviation, empty by default.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class WarehouseZoneEntity
{
    public Guid? Id { get; set; }
    public string Abbreviation { get; set; } = string.Empty;
}
