/*
 * Combines accepted and denied order-cancellation events into one entity list, persists it in a
 * single CreateOrUpdate call on the context's database adapter, then resets the pending lists. It
 * also marks an order record as cancellation-requested, storing the summed quantity of the
 * requested items.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Services.Scx;

namespace melveFen.Classes.Sync.Scx
{
    public class ScxOrderCancellationService : ScxOrderCancellationServiceAbstractBase
    {
        public ScxOrderCancellationService(ScxContext context) : base(context)
        {
        }

        #region Implementation of IScxOrderCancellationService

        protected override void SyncToDatabase()
        {
            var cancellationEntities = GetOrderCancellationEventEntities(Accepted, ScxOrderCancellationEventType.Accepted);
            cancellationEntities.AddRange(GetOrderCancellationEventEntities(Denied, ScxOrderCancellationEventType.Denied));

            Context.DatabaseAdapter.CreateOrUpdate(cancellationEntities);

            // This runs only after CreateOrUpdate returns, so if that call throws, the collected
            // events are not reset.
            ResetLists();
        }

        protected override void SetRequestedCancellationQuantity(IEnumerable<ScxOrderCancellationItem> items, AuftragDataEntity auftragData)
        {
            if (auftragData.Positionstyp == 2)
                auftragData.AnzahlOffen = auftragData.Positionsmenge;

            // Sums every item's quantity. For example, items of 2 and 3 give 5, and an empty
            // sequence gives 0.
            auftragData.RequestedCancellationQuantity = items.Sum(item => item.Quantity);
            auftragData.CancellationRequested = true;
        }

        #endregion
    }
}
