/*
 * Describes an item by id, product group id, item number and name; both strings start as empty
 * strings rather than null.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class ItemEntity
{
    public Guid? Id { get; set; }
    public Guid? ProductGroupId { get; set; }
    public string ItemNumber { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
