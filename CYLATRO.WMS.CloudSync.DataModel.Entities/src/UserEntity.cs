/*
 * Describes a user by id, name and an active flag, which is false by default.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class UserEntity
{
    public Guid? Id { get; set; }
    public bool IsActive { get; set; }
    public string Name { get; set; } = string.Empty;
}
