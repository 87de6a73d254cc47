using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Order;

/// <summary>
/// A cancellation request as the cancellation services sort it into accepted or denied (in no file, written from
/// <c>ScxOrderCancellationServiceAbstractBase</c>): the request and the Wawi's order, none where no order was found.
/// </summary>
public class ScxOrderCancellationRequestEventModel
{
    public ScxOrderCancellationRequestEvent OrderCancellationRequestEvent { get; set; }

    public int? AuftragId { get; set; }
}
