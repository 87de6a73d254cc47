using System.Collections.Generic;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Order
{
    /// <summary>The mark of SCX orders whose cancellation the seller asked for (its name chosen: the first commit reaches it as <c>IScxOrderService.CancellationService</c>).</summary>
    public interface IScxOrderCancellationMarkService
    {
        /// <summary>Clears the mark of the SCX orders with these channel order numbers.</summary>
        void DismarkOrderCancellationByExternalOrderIds(IEnumerable<string> externalOrderIds);
    }
}
