/*
 * Maps a shipping method id to its name, which defaults to empty.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class ShippingMethodEntity
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
