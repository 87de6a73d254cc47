/*
 * Handles SCX order cancellation requests on top of the shared cancellation base: the order ids of
 * accepted cancellation events go to the cancellation service's dismark call, and each order
 * position flags its open quantity as the requested cancellation.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Order;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Services.Scx;

namespace melveFen.Classes.Sync.Scx;

public class ScxOrderCancellationStatusUpdateService : ScxOrderCancellationServiceAbstractBase
{
    private readonly IScxOrderService _orderService;

    public ScxOrderCancellationStatusUpdateService(ScxContext context) : base(context)
    {
        _orderService = this.GetDependencyResolver().GetInstance<IScxOrderService>();
    }

    protected override void SyncToDatabase()
    {
        // Select is lazy, so the ids are only enumerated inside the dismark call.
        var items = Accepted.Select(item => item.OrderCancellationRequestEvent.OrderId);

        _orderService.CancellationService.DismarkOrderCancellationByExternalOrderIds(items);
    }

    protected override void SetRequestedCancellationQuantity(IEnumerable<ScxOrderCancellationItem> items, AuftragDataEntity auftragData)
    {
        // For position type 2, the open quantity is reset to the full position quantity first, so
        // the whole position is requested.
        if (auftragData.Positionstyp == 2)
        {
            auftragData.AnzahlOffen = auftragData.Positionsmenge;
        }

        auftragData.RequestedCancellationQuantity = auftragData.AnzahlOffen;
        auftragData.CancellationRequested = true;
    }
}
