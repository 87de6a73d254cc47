/*
 * Reads the entries of one settlement. The filter's settlement id text becomes a number, and the
 * local Wo helper adds each further search as a condition with its own numbered parameter. The
 * column list serves both as the SELECT list and as the sort whitelist. Each DataRow is then
 * mapped to an AmazonAbrechnungsdatenPosBase, with NULL turned into 0, null or DateTime.MinValue
 * depending on the field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the entries of one Amazon settlement (pf_amazon_settlementpos), narrowed by the order number and SKU searches
    /// and sorted by the list's columns; the values go as parameters.
    /// </summary>
    public class AmazonAbrechnungsdatenPosRepository
    {
        /// <summary>The columns the list may sort by: each property of a row reads the column of its name.</summary>
        private static readonly string[] Spalten =
        {
            "kMessageId", "kUser", "SettlementID", "TransactionType", "OrderID", "MerchantOrderID", "AdjustmentID", "ShipmentID",
            "MarketplaceName", "AmountType", "AmountDescription", "Amount", "FulfillmentID", "PostedDateTime", "OrderItemCode",
            "MerchantOrderItemID", "QuantityPurchased", "PromotionID", "SKU", "dErstellt"
        };

        public IEnumerable<AmazonAbrechnungsdatenPosBase> FindAll(AmazonAbrechnungsdatenPosFilter filter)
        {
            // An empty or non-numeric settlement id, such as "abc", returns an empty list without
            // querying.
            if (!long.TryParse(filter.Amazonabrechnungdaten, out var settlementId))
            {
                return Enumerable.Empty<AmazonAbrechnungsdatenPosBase>();
            }

            var parameter = new List<pelriTix> { new pelriTix("@p0", settlementId) };
            var bedingungen = new List<string> { "pf_amazon_settlementpos.SettlementID = @p0" };
            // The name is taken from the list's count before adding, so names run on from @p0
            // without gaps. The first Wo call yields @p1, the second @p2, and {0} in the condition
            // becomes that name.
            void Wo(string bedingung, object wert)
            {
                var name = "@p" + parameter.Count;
                parameter.Add(new pelriTix(name, wert));
                bedingungen.Add(string.Format(bedingung, name));
            }

            // Both searches match anywhere in the column; a % or _ typed into them acts as a SQL
            // wildcard.
            if (!string.IsNullOrEmpty(filter.OrderId))
                Wo("pf_amazon_settlementpos.OrderID LIKE {0}", "%" + filter.OrderId + "%");
            if (!string.IsNullOrEmpty(filter.Sku))
                Wo("pf_amazon_settlementpos.SKU LIKE {0}", "%" + filter.Sku + "%");

            var sortierung = (filter.Sorting ?? Enumerable.Empty<prireTec.BusinessLayer.FilterSortInfo>())
                .Where(sort => Spalten.Contains(sort.PropertyName))
                .Select(sort => "pf_amazon_settlementpos." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .ToList();
            // With no usable sort entry, the rows come by PostedDateTime, ascending by SQL
            // default.
            if (sortierung.Count == 0)
                sortierung.Add("pf_amazon_settlementpos.PostedDateTime");

            // kAmazonSettlementPos is put in front because it is not in Spalten but supplies the
            // Id.
            var sql = "SELECT pf_amazon_settlementpos.kAmazonSettlementPos, " + string.Join(", ", Spalten.Select(spalte => "pf_amazon_settlementpos." + spalte))
                      + " FROM dbo.pf_amazon_settlementpos WHERE " + string.Join(" AND ", bedingungen)
                      + " ORDER BY " + string.Join(", ", sortierung);

            // The key and kUser are converted with no NULL fallback. QuantityPurchased stays null,
            // while Amount and the numeric ids fall back to 0.
            return DB.getDataRows(sql, parameter.ToArray()).Rows.Cast<DataRow>().Select(row => new AmazonAbrechnungsdatenPosBase
            {
                Id = Convert.ToInt32(row["kAmazonSettlementPos"]),
                kMessageId = row["kMessageId"] is DBNull ? 0 : Convert.ToInt64(row["kMessageId"]),
                kUser = Convert.ToInt32(row["kUser"]),
                SettlementID = row["SettlementID"] is DBNull ? 0 : Convert.ToInt64(row["SettlementID"]),
                TransactionType = row["TransactionType"] as string,
                OrderID = row["OrderID"] as string,
                MerchantOrderID = row["MerchantOrderID"] as string,
                AdjustmentID = row["AdjustmentID"] as string,
                ShipmentID = row["ShipmentID"] as string,
                MarketplaceName = row["MarketplaceName"] as string,
                AmountType = row["AmountType"] as string,
                AmountDescription = row["AmountDescription"] as string,
                Amount = row["Amount"] is DBNull ? 0 : Convert.ToDecimal(row["Amount"]),
                FulfillmentID = row["FulfillmentID"] as string,
                PostedDateTime = row["PostedDateTime"] as DateTime?,
                OrderItemCode = row["OrderItemCode"] as string,
                MerchantOrderItemID = row["MerchantOrderItemID"] as string,
                QuantityPurchased = row["QuantityPurchased"] is DBNull ? (int?)null : Convert.ToInt32(row["QuantityPurchased"]),
                PromotionID = row["PromotionID"] as string,
                SKU = row["SKU"] as string,
                dErstellt = row["dErstellt"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(row["dErstellt"])
            }).ToList();
        }
    }
}
