using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Order
{
    /// <summary>The payment status of the SCX orders' lines (its name chosen: the first commit reaches it as <c>IScxOrderService.RefundService</c>).</summary>
    public interface IScxOrderRefundService
    {
        /// <summary>Sets the payment status of all lines of the SCX orders of these Wawi orders.</summary>
        void SetPaymentStatus(List<VerkaufAuftragKey> auftragKeys, ScxItemPaymentStatusType status);
    }
}
