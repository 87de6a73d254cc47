/*
 * Maps a picklist template id to a name, empty by default.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class PicklistTemplateEntity
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
