/*
 * Reads and writes the eBay sale tables with plain SQL. It returns the packages of the orders a
 * user's sales became, and the checkout positions and deleted-sale marks of given sales. It also
 * deletes old or single marks. Lookups by many sales run in batches: GetTransactionVersandEntities
 * builds its own IN list, while the two by-sale reads share ReadBySale, which matches each
 * (ItemID, TransactionID) pair. CreateOrUpdateCheckoutpos writes a new key back into the entity it
 * is given, so the same entity must be passed again to update that row.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Domain.Services.Order;
using CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Persistence.Entities.Orders;
using prireTec;

namespace CYLATRO.Wawi.Marktplatz.Ebay.Core.Domain.Services.Order
{
    /// <summary>
    /// The eBay sales of an account (dbo.ebay_transaction) and the order each became (kBestellung), through its delivery
    /// notes (tLieferschein) to their packages (tVersand), as the order import's shipment check joins them; the sales'
    /// checkout positions (dbo.ebay_checkoutpos) and the sales deleted in the Wawi (dbo.ebay_transaction_deleted, its
    /// columns chosen: ItemID, TransactionID, nCheckout, dGeloescht).
    /// </summary>
    public class EbayOrderService : IEbayOrderService
    {
        /// <summary>
        /// Each row is one package of one sale. A sale whose order has two delivery notes with one
        /// package each gives two entities. A sale with no order (kBestellung 0), no delivery note
        /// or no package gives none.
        /// </summary>
        public IEnumerable<EbayTransactionVersandEntity> GetTransactionVersandEntities(EbayUserKey ebayUserKey, IEnumerable<string> transactionIds)
        {
            var entities = new List<EbayTransactionVersandEntity>();
            // At most 300 parameters a statement, as the callers' lookups of sales.
            foreach (var transactionSubset in transactionIds.Distinct().InSetsOf(300))
            {
                // Duplicate ids are dropped before batching, so an id listed twice takes one
                // parameter and is read once.
                var parameters = DB.CreateAnonymousParameters("TransactionId", transactionSubset).ToList();
                string query = $@"SELECT ebay_transaction.ItemID, ebay_transaction.TransactionID, tVersand.kVersand
FROM dbo.ebay_transaction
JOIN dbo.tLieferschein ON tLieferschein.kBestellung = ebay_transaction.kBestellung
JOIN dbo.tVersand ON tVersand.kLieferschein = tLieferschein.kLieferschein
WHERE ebay_transaction.kBestellung > 0
AND ebay_transaction.kEbayUser = @kEbayUser
AND ebay_transaction.TransactionID IN ({string.Join(",", parameters.Select(parameter => parameter.oParameter.ParameterName))})";
                // kEbayUser is added only after the IN list was written from this list, so it goes
                // with the statement but stays out of the IN clause; adding it earlier would put
                // @kEbayUser among the transaction ids.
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

        public void CleanTransactionDeletedOlderThanOneYear()
        {
            // The comparison uses the server's clock. A mark deleted 13 months before the
            // statement runs is removed, while one of 11 months stays. A row with no dGeloescht
            // never satisfies the comparison and stays.
            DB.executeNonQuery("DELETE FROM dbo.ebay_transaction_deleted WHERE dGeloescht < DATEADD(YEAR, -1, GETDATE())");
        }

        public List<EbayCheckoutposEntity> GetCheckoutposEntities(List<(string ItemId, string TransactionId)> sales)
        {
            return ReadBySale("SELECT kEbayCheckoutPos, kEbayCheckout, ItemID, TransactionID, kXCheckoutPos, fAnzahl, fPreis, kArtikel FROM dbo.ebay_checkoutpos", "ebay_checkoutpos", sales)
                .Select(row => new EbayCheckoutposEntity
                {
                    EbayCheckoutPosId = System.Convert.ToInt32(row["kEbayCheckoutPos"]),
                    EbayCheckoutId = Zahl(row["kEbayCheckout"]),
                    ItemID = row["ItemID"].ToString(),
                    TransactionID = row["TransactionID"].ToString(),
                    XCheckoutPosId = Zahl(row["kXCheckoutPos"]),
                    Anzahl = row["fAnzahl"] is System.DBNull ? 0 : System.Convert.ToDecimal(row["fAnzahl"]),
                    Preis = row["fPreis"] is System.DBNull ? 0 : System.Convert.ToDecimal(row["fPreis"]),
                    ArtikelId = Zahl(row["kArtikel"]),
                })
                .ToList();
        }

        public List<EbayTransactionDeletedEntity> GetTransactionDeletedEntities(List<(string ItemId, string TransactionId)> sales)
        {
            return ReadBySale("SELECT ItemID, TransactionID, nCheckout FROM dbo.ebay_transaction_deleted", "ebay_transaction_deleted", sales)
                .Select(row => new EbayTransactionDeletedEntity
                {
                    ItemID = row["ItemID"].ToString(),
                    TransactionID = row["TransactionID"].ToString(),
                    Checkout = Zahl(row["nCheckout"]) == 1,
                })
                .ToList();
        }

        public void DeleteTransactionDeleted(string itemId, string transactionId)
        {
            // Removes every mark of that one sale, whatever its date.
            DB.executeNonQuery("DELETE FROM dbo.ebay_transaction_deleted WHERE ItemID = @ItemID AND TransactionID = @TransactionID",
                new pelriTix("ItemID", itemId), new pelriTix("TransactionID", transactionId));
        }

        public void CreateOrUpdateCheckoutpos(EbayCheckoutposEntity checkoutpos)
        {
            var parameters = new[]
            {
                new pelriTix("kEbayCheckout", checkoutpos.EbayCheckoutId), new pelriTix("ItemID", checkoutpos.ItemID),
                new pelriTix("TransactionID", checkoutpos.TransactionID), new pelriTix("kXCheckoutPos", checkoutpos.XCheckoutPosId),
                new pelriTix("fAnzahl", checkoutpos.Anzahl), new pelriTix("fPreis", checkoutpos.Preis),
                new pelriTix("kArtikel", checkoutpos.ArtikelId), new pelriTix("kEbayCheckoutPos", checkoutpos.EbayCheckoutPosId),
            };
            // A positive key means the row exists, and all its columns are overwritten; 0 or less
            // means a new row.
            if (checkoutpos.EbayCheckoutPosId > 0)
            {
                DB.executeNonQuery("UPDATE dbo.ebay_checkoutpos SET kEbayCheckout = @kEbayCheckout, ItemID = @ItemID, TransactionID = @TransactionID, "
                    + "kXCheckoutPos = @kXCheckoutPos, fAnzahl = @fAnzahl, fPreis = @fPreis, kArtikel = @kArtikel WHERE kEbayCheckoutPos = @kEbayCheckoutPos", parameters);
                return;
            }

            // SCOPE_IDENTITY in the same batch gives the key this INSERT created.
            string key = DB.getScalar("INSERT INTO dbo.ebay_checkoutpos (kEbayCheckout, ItemID, TransactionID, kXCheckoutPos, fAnzahl, fPreis, kArtikel) "
                + "VALUES (@kEbayCheckout, @ItemID, @TransactionID, @kXCheckoutPos, @fAnzahl, @fPreis, @kArtikel); SELECT SCOPE_IDENTITY()", parameters);
            // The key is written back so that a later call with the same entity takes the UPDATE
            // branch; text that does not parse gives 0.
            int.TryParse(key, out int kEbayCheckoutPos);
            checkoutpos.EbayCheckoutPosId = kEbayCheckoutPos;
        }

        /// <summary>The rows of the table for these sales (listing and transaction), at most 300 sales a statement.</summary>
        private static IEnumerable<DataRow> ReadBySale(string select, string table, List<(string ItemId, string TransactionId)> sales)
        {
            var rows = new List<DataRow>();
            // Tuples compare by both values, so a sale listed twice is read once. Parameter names
            // restart at 0 in each batch, since each batch is its own statement.
            foreach (var salesSubset in sales.Distinct().InSetsOf(300))
            {
                var conditions = new List<string>();
                var parameters = new List<pelriTix>();
                for (int i = 0; i < salesSubset.Count; i++)
                {
                    // For two sales of ebay_checkoutpos this builds "(ebay_checkoutpos.ItemID =
                    // @ItemID0 AND ebay_checkoutpos.TransactionID = @TransactionID0) OR (…
                    // @ItemID1 … @TransactionID1)" with four parameters; table must be the name
                    // the select reads from.
                    conditions.Add($"({table}.ItemID = @ItemID{i} AND {table}.TransactionID = @TransactionID{i})");
                    parameters.Add(new pelriTix("ItemID" + i, salesSubset[i].ItemId));
                    parameters.Add(new pelriTix("TransactionID" + i, salesSubset[i].TransactionId));
                }

                rows.AddRange(DB.getDataRows(select + " WHERE " + string.Join(" OR ", conditions), parameters.ToArray()).Rows.Cast<DataRow>());
            }

            return rows;
        }

        /// <summary>
        /// A DBNull from a nullable column and a null value both become 0.
        /// </summary>
        private static int Zahl(object value) => value is System.DBNull || value == null ? 0 : System.Convert.ToInt32(value);
    }
}
