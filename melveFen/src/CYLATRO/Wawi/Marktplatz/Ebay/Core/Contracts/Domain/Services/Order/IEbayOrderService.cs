using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Persistence.Entities.Orders;

namespace CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Domain.Services.Order
{
    /// <summary>The eBay sales of an account and what became of them in the Wawi.</summary>
    public interface IEbayOrderService
    {
        /// <summary>The packages of the orders that the account's sales with these transactions became.</summary>
        IEnumerable<EbayTransactionVersandEntity> GetTransactionVersandEntities(EbayUserKey ebayUserKey, IEnumerable<string> transactionIds);

        /// <summary>Forgets the sales deleted more than a year ago: the order import may bring them back.</summary>
        void CleanTransactionDeletedOlderThanOneYear();

        /// <summary>The checkout positions of these sales (listing, transaction).</summary>
        List<EbayCheckoutposEntity> GetCheckoutposEntities(List<(string ItemId, string TransactionId)> sales);

        /// <summary>Which of these sales (listing, transaction) were deleted in the Wawi.</summary>
        List<EbayTransactionDeletedEntity> GetTransactionDeletedEntities(List<(string ItemId, string TransactionId)> sales);

        /// <summary>The sale is no longer marked deleted.</summary>
        void DeleteTransactionDeleted(string itemId, string transactionId);

        /// <summary>Writes the checkout position, new (its key is then set) or changed.</summary>
        void CreateOrUpdateCheckoutpos(EbayCheckoutposEntity checkoutpos);
    }
}
