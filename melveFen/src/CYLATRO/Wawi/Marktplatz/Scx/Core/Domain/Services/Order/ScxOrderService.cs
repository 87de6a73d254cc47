/*
 * Updates two flags of SCX orders with plain SQL. It sets the payment status on every line of the
 * SCX orders tied to given Wawi orders, and it clears the cancellation request of orders found by
 * their external order number. One instance serves as all three interfaces.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Order;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using prireTec;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Domain.Services.Order
{
    /// <summary>
    /// The SCX orders' payment status and cancellation mark in SCX.tOrder/tOrderItem (in no file, written from the status
    /// update and its cancellation that call it; SCX.tOrder.nCancellationRequested is chosen, prireTec/sql/Scx.Marktplatzverwaltung.sql).
    /// </summary>
    public class ScxOrderService : IScxOrderService, IScxOrderRefundService, IScxOrderCancellationMarkService
    {
        /// <summary>
        /// Both parts are this object itself; no separate services are created.
        /// </summary>
        public IScxOrderRefundService RefundService => this;

        public IScxOrderCancellationMarkService CancellationService => this;

        public void SetPaymentStatus(List<VerkaufAuftragKey> auftragKeys, ScxItemPaymentStatusType status)
        {
            // With no keys nothing is updated and no connection is opened.
            if (auftragKeys.Count == 0)
            {
                return;
            }

            using (var connection = DB.DatabaseConnection())
            {
                // The status is passed as its byte value and duplicate kAuftrag values are
                // dropped; every line of a matched order gets the same status.
                connection.ExecuteNonQuery(@"UPDATE SCX.tOrderItem
SET tOrderItem.nItemPaymentStatus = @Status
FROM SCX.tOrderItem
JOIN SCX.tOrder ON tOrder.kOrder = tOrderItem.kOrder
WHERE tOrder.kAuftrag IN @AuftragIds", new { Status = (byte)status, AuftragIds = auftragKeys.Select(key => key.kAuftrag).Distinct().ToList() });
            }
        }

        public void DismarkOrderCancellationByExternalOrderIds(IEnumerable<string> externalOrderIds)
        {
            // The ids are enumerated once here, so a lazy sequence is not run twice, and an empty
            // result skips the connection.
            var ids = externalOrderIds.Distinct().ToList();
            if (ids.Count == 0)
            {
                return;
            }

            using (var connection = DB.DatabaseConnection())
            {
                connection.ExecuteNonQuery(@"UPDATE SCX.tOrder
SET tOrder.nCancellationRequested = 0
FROM SCX.tOrder
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tOrder.kAuftrag
WHERE tAuftrag.cExterneAuftragsnummer IN @OrderIds", new { OrderIds = ids });
            }
        }
    }
}
