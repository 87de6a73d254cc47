using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Persistence.Entities.Orders;

namespace CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Domain.Services.Order
{
    /// <summary>The eBay sales of an account and what became of them in the Wawi.</summary>
    public interface IEbayOrderService
    {
        /// <summary>The packages of the orders that the account's sales with these transactions became.</summary>
        IEnumerable<EbayTransactionVersandEntity> GetTransactionVersandEntities(EbayUserKey ebayUserKey, IEnumerable<string> transactionIds);
    }
}
