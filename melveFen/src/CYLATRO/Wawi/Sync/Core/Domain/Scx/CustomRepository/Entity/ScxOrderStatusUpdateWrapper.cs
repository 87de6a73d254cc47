using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>An accepted order's status update with what the Wawi holds of its order; an order the Wawi lacks has no addresses.</summary>
public class ScxOrderStatusUpdateWrapper
{
    public ScxOrderStatusUpdateEvent OrderStatusUpdateEvent { get; set; }

    public ScxOrderPendingEntity OrderPendingInformation { get; set; }

    public bool IsPending => OrderPendingInformation?.IsPending == true;

    public bool AdressenVorhanden => OrderPendingInformation?.AdressenVorhanden == true;
}
