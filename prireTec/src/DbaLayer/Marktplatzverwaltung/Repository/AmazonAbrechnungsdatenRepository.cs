/*
 * Gathers two sets of conditions that share one parameter list. The first set applies to the
 * settlement, its account and platform. The second applies to its entries and is folded into a
 * single EXISTS, matched by account and settlement id. The query then joins the account and
 * platform, sorts by period start with the newest first, and maps each row to an
 * AmazonAbrechnungsdatenBase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the Amazon settlements (pf_amazon_settlement, which the Amazon sync's CallAmazonHolSettlement fills per
    /// account) with their account (pf_user) and its marketplace (tPlattform), narrowed by the list's filter; the kind,
    /// order number and SKU narrow them to the settlements with such entries (pf_amazon_settlementpos). The values go as
    /// parameters.
    /// </summary>
    public class AmazonAbrechnungsdatenRepository
    {
        public IEnumerable<AmazonAbrechnungsdatenBase> FindAll(AmazonAbrechnungsdatenFilter filter)
        {
            var bedingungen = new List<string>();
            var positionsbedingungen = new List<string>();
            var parameter = new List<pelriTix>();
            // Both lists draw names from the same counter, so names never clash. For example, with
            // a marketplace and a SKU set, @p0 goes to bedingungen and @p1 to
            // positionsbedingungen.
            void Wo(List<string> liste, string bedingung, object wert)
            {
                var name = "@p" + parameter.Count;
                parameter.Add(new pelriTix(name, wert));
                liste.Add(string.Format(bedingung, name));
            }

            // The is-pattern skips only null; an empty string still adds a condition.
            if (filter.AmazonMarktplatzForBinding is string marktplatz)
                Wo(bedingungen, "tPlattform.cName = {0}", marktplatz);
            if (filter.AmazonUserForBinding is string amazonUser)
                Wo(bedingungen, "pf_user.cName = {0}", amazonUser);
            // Von and Bis keep settlements whose period overlaps the range: those ending on or
            // after Von and starting before Bis. A settlement running across Von is therefore
            // still listed.
            if (filter.AmazonZeitraum.Von is DateTime von)
                Wo(bedingungen, "pf_amazon_settlement.SettlementEndDate >= {0}", von);
            if (filter.AmazonZeitraum.Bis is DateTime bis)
                Wo(bedingungen, "pf_amazon_settlement.SettlementStartDate < {0}", bis);
            // Alle adds nothing; any other value is compared with TransactionType by its enum
            // name.
            if (filter.Bestelltyp != BestellTyp.Alle)
                Wo(positionsbedingungen, "pf_amazon_settlementpos.TransactionType = {0}", filter.Bestelltyp.ToString());
            if (!string.IsNullOrEmpty(filter.Bestellnummer))
                Wo(positionsbedingungen, "pf_amazon_settlementpos.OrderID LIKE {0}", "%" + filter.Bestellnummer + "%");
            if (!string.IsNullOrEmpty(filter.Sku))
                Wo(positionsbedingungen, "pf_amazon_settlementpos.SKU LIKE {0}", "%" + filter.Sku + "%");
            // The EXISTS is added only when an entry condition is set, so otherwise settlements
            // without entries are listed too. It yields each settlement once, however many entries
            // match.
            if (positionsbedingungen.Count > 0)
                bedingungen.Add(@"EXISTS (SELECT * FROM dbo.pf_amazon_settlementpos
                      WHERE pf_amazon_settlementpos.kUser = pf_amazon_settlement.kUser AND pf_amazon_settlementpos.SettlementID = pf_amazon_settlement.SettlementID
                      AND " + string.Join(" AND ", positionsbedingungen) + ")");

            // The inner join drops settlements without an account row. The left join keeps
            // accounts without a platform, though a marketplace filter then excludes them because
            // their cName is NULL.
            var sql = @"SELECT pf_amazon_settlement.kAmazonSettlement, pf_amazon_settlement.kMessageId, pf_amazon_settlement.kUser,
                      pf_amazon_settlement.ReportID, pf_amazon_settlement.SettlementID, pf_amazon_settlement.SettlementStartDate,
                      pf_amazon_settlement.SettlementEndDate, pf_amazon_settlement.DepositDate, pf_amazon_settlement.TotalAmount,
                      pf_amazon_settlement.Currency, pf_amazon_settlement.dErstellt, pf_user.cName AS Username
                  FROM dbo.pf_amazon_settlement
                  JOIN dbo.pf_user ON pf_user.kUser = pf_amazon_settlement.kUser
                  LEFT JOIN dbo.tPlattform ON tPlattform.nPlattform = pf_user.nPlattform"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY pf_amazon_settlement.SettlementStartDate DESC";

            // kUser has no NULL fallback, while the numeric ids and the total fall back to 0 and
            // the dates stay null.
            return DB.getDataRows(sql, parameter.ToArray()).Rows.Cast<DataRow>().Select(row => new AmazonAbrechnungsdatenBase
            {
                Id = Convert.ToInt64(row["kAmazonSettlement"]),
                kMessageId = row["kMessageId"] is DBNull ? 0 : Convert.ToInt64(row["kMessageId"]),
                kUser = Convert.ToInt32(row["kUser"]),
                Username = row["Username"] as string,
                ReportID = row["ReportID"] is DBNull ? 0 : Convert.ToInt64(row["ReportID"]),
                SettlementID = row["SettlementID"] is DBNull ? 0 : Convert.ToInt64(row["SettlementID"]),
                SettlementStartDate = row["SettlementStartDate"] as DateTime?,
                SettlementEndDate = row["SettlementEndDate"] as DateTime?,
                DepositDate = row["DepositDate"] as DateTime?,
                TotalAmount = row["TotalAmount"] is DBNull ? 0 : Convert.ToDecimal(row["TotalAmount"]),
                Currency = row["Currency"] as string,
                dErstellt = row["dErstellt"] as DateTime?
            }).ToList();
        }
    }
}
