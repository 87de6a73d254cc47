using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

/// <summary>A kept return event (<see cref="FailedEvent"/>) with the return it holds, read back from its JSON.</summary>
public class ScxOrderReturnFailedEvent
{
    public ScxFailedEvent FailedEvent { get; set; }

    public ScxOrderReturnEvent OrderReturnEvent { get; set; }
}
