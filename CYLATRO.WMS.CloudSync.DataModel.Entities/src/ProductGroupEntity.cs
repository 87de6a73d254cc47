/*
 * Maps a product group id to its name, which defaults to empty.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class ProductGroupEntity
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
