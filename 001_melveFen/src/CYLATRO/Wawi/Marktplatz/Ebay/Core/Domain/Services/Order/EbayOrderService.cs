using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Domain.Services.Order;
using CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Persistence.Entities.Orders;
using prireTec;

namespace CYLATRO.Wawi.Marktplatz.Ebay.Core.Domain.Services.Order
{
    /// <summary>
    /// The eBay sales of an account (dbo.ebay_transaction) and the order each became (kBestellung), through its delivery
    /// notes (tLieferschein) to their packages (tVersand), as the order import's shipment check joins them.
    /// </summary>
    public class EbayOrderService : IEbayOrderService
    {
        public IEnumerable<EbayTransactionVersandEntity> GetTransactionVersandEntities(EbayUserKey ebayUserKey, IEnumerable<string> transactionIds)
        {
            var entities = new List<EbayTransactionVersandEntity>();
            // At most 300 parameters a statement, as the callers' lookups of sales.
            foreach (var transactionSubset in transactionIds.Distinct().InSetsOf(300))
            {
                var parameters = DB.CreateAnonymousParameters("TransactionId", transactionSubset).ToList();
                string query = $@"SELECT ebay_transaction.ItemID, ebay_transaction.TransactionID, tVersand.kVersand
FROM dbo.ebay_transaction
JOIN dbo.tLieferschein ON tLieferschein.kBestellung = ebay_transaction.kBestellung
JOIN dbo.tVersand ON tVersand.kLieferschein = tLieferschein.kLieferschein
WHERE ebay_transaction.kBestellung > 0
AND ebay_transaction.kEbayUser = @kEbayUser
AND ebay_transaction.TransactionID IN ({string.Join(",", parameters.Select(parameter => parameter.oParameter.ParameterName))})";
                parameters.Add(new pelriTix("kEbayUser", ebayUserKey.kEbayUser));
                foreach (DataRow row in DB.getDataRows(query, parameters.ToArray()).Rows)
                {
                    entities.Add(new EbayTransactionVersandEntity
                    {
                        ItemId = row["ItemID"].ToString(),
                        TransactionId = row["TransactionID"].ToString(),
                        VersandId = System.Convert.ToInt32(row["kVersand"]),
                    });
                }
            }

            return entities;
        }
    }
}
