namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

/// <summary>A message of an SCX notification (SCX.tNotificationDetail.cNachricht).</summary>
public class ScxNotificationDetail
{
    public string Message { get; set; }
}
