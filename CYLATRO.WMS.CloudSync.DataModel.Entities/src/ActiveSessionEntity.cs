/*
 * Carries one session row: nullable session and user ids plus an integer client type code.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class ActiveSessionEntity
{
    public Guid? SessionId { get; set; }
    public Guid? UserId { get; set; }
    public int ClientType { get; set; }
}
