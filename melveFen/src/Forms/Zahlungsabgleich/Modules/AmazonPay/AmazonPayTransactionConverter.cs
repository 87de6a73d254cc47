/*
 * Turns Amazon Pay settlement entries into reconciliation transactions in the list given to the
 * constructor. AddRange first keeps one entry per AmazonTransactionId, then chooses a booking type
 * from the entry's type. Captures become payments, refunds become repayments, chargebacks and
 * A-to-Z claims become return debits, and authorization fees become fee transactions. Adjustment,
 * reserve, transfer, carryover and debt lines are skipped silently, and other lines are logged as
 * ignored. A payment, repayment or chargeback with a non-zero total fee also gets a fee
 * transaction whose id is the entry id plus ":Fee".
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay;

internal sealed class AmazonPayTransactionConverter
{
    private readonly IZahlungsabgleichTransaktionList _transactions;

    public AmazonPayTransactionConverter(IZahlungsabgleichTransaktionList transactions)
    {
        _transactions = transactions;
    }

    /// <summary>
    /// ToList runs the whole duplicate removal before the first transaction is added.
    /// </summary>
    public void AddRange(IEnumerable<SettlementEntry> settlements, ILogger logger)
    {
        foreach (var settlement in RemoveDuplicates(settlements).ToList())
        {
            // The typed value is checked first. Only entries that fall into default reach the text
            // switch below.
            switch (settlement.TransactionType)
            {
                case SettlementEntryTransactionType.Capture:
                    CreateTransaction(settlement, ZahlungsabgleichUmsatzBuchungstyp.Zahlung);
                    break;

                case SettlementEntryTransactionType.Refund:
                    CreateTransaction(settlement, ZahlungsabgleichUmsatzBuchungstyp.Rückzahlung);
                    break;

                default:
                    // These text comparisons are exact and case-sensitive.
                    switch (settlement.TransactionTypeText)
                    {
                        case "Adjustment":
                        case "Reserve":
                        case "Transfer":
                        case "Carryover":
                        case "Debt": break; // ignore

                        case "Chargeback":
                        case "A to Z Guarantee Claim":
                            CreateChargebackTransaction(settlement);
                            break;

                        case "Refund":
                            // Eigentlich schon in switch case behandelt.
                            CreateTransaction(settlement, ZahlungsabgleichUmsatzBuchungstyp.Rückzahlung);
                            break;

                        case "Capture":
                            // Eigentlich schon in switch case behandelt.
                            CreateTransaction(settlement, ZahlungsabgleichUmsatzBuchungstyp.Zahlung);
                            break;

                        case "Authorization":
                            // An authorization yields a transaction only with exactly this
                            // description, and then only a fee transaction. If its fee is zero,
                            // nothing is added.
                            if (settlement.TransactionDescription == "Authorization Fee")
                            {
                                CreateFeeTransaction(settlement);
                            }
                            else
                            {
                                logger.Information($"Umsatz ignoriert: {settlement.TransactionPostedDate:s}, {settlement.TransactionTypeText}, {settlement.TransactionDescription}, {settlement.AmazonTransactionId}");
                            }

                            break;
                        default:
                            logger.Information($"Umsatz ignoriert: {settlement.TransactionPostedDate:s}, {settlement.TransactionTypeText}, {settlement.TransactionDescription}, {settlement.AmazonTransactionId}");
                            break;
                    }

                    break;
            }
        }
    }

    /// <summary>
    /// Groups by transaction id and keeps the entry with the latest posting date. On equal dates
    /// the earlier input entry wins, because OrderByDescending is stable. Groups come out in the
    /// order their ids first appear.
    /// </summary>
    private IEnumerable<SettlementEntry> RemoveDuplicates(IEnumerable<SettlementEntry> settlements)
    {
        // Eigentlich scheint es bei SettlementReports keine Duplikate zu geben.
        // Allerdings kann es sein, dass Chargebacks zweimal vorkommen:
        // Einmal als erste Abbuchung und einmal als Gesamtabbuchung. In diesem
        // Fall wird der zuletzt gebuchte Umsatz verwendet.

        return settlements
            .GroupBy(settlement => settlement.AmazonTransactionId)
            .Select(grp => grp.OrderByDescending(item => item.TransactionPostedDate).First());
    }

    /// <summary>
    /// Adds the main transaction and then, if there is a fee, a second one, so one entry can yield
    /// two list entries.
    /// </summary>
    private void CreateTransaction(SettlementEntry entry, ZahlungsabgleichUmsatzBuchungstyp buchungstyp)
    {
        var transaction = _transactions.AddNew();
        transaction.Buchungstyp = buchungstyp;

        ConvertToTransaction(entry, transaction);
        CreateFeeTransaction(entry);
    }

    private void CreateChargebackTransaction(SettlementEntry entry)
    {
        var transaction = _transactions.AddNew();
        transaction.Buchungstyp = ZahlungsabgleichUmsatzBuchungstyp.Ruecklastschrift;

        ConvertToChargebackTransaction(entry, transaction);
        CreateFeeTransaction(entry);
    }

    private void CreateFeeTransaction(SettlementEntry entry)
    {
        // Only a fee of exactly zero adds nothing; both positive and negative fees are booked.
        if (entry.TotalTransactionFee == 0.0m)
        {
            return;
        }

        var feeTransaction = _transactions.AddNew();
        ConvertFeeToTransaction(entry, feeTransaction);
    }

    private static void ConvertToTransaction(SettlementEntry entry, IZahlungsabgleichTransaktion transaction)
    {
        transaction.TransaktionId = entry.AmazonTransactionId;
        transaction.Buchungsdatum = entry.TransactionPostedDate;
        transaction.Betrag = entry.TransactionAmount;
        transaction.Waehrung = entry.CurrencyCode;
        // Example: description "X" and order reference "R" give "X AmaOrderId: R"; an empty or
        // null description gives "AmaOrderId: R".
        transaction.Verwendungszweck = !string.IsNullOrEmpty(entry.TransactionDescription)
            ? entry.TransactionDescription + " AmaOrderId: " + entry.AmazonOrderReferenceId
            : "AmaOrderId: " + entry.AmazonOrderReferenceId;
        transaction.Name = "Amazon Pay";
        transaction.Konto = string.Empty;
        transaction.Kontozusatz = string.Empty;
        transaction.Status = ZahlungsabgleichUmsatzstatus.New;
        transaction.Sichtbar = true;
        transaction.Zusatzinformationen = $"Store: {entry.StoreName} SellerOrderId: {entry.SellerOrderId} SellerRefId: {entry.SellerReferenceId}";
        // Joins the seller order id and the Amazon order reference with " - ".
        transaction.Referenz = entry.SellerOrderId + " - " + entry.AmazonOrderReferenceId;
    }

    /// <summary>
    /// Sets the same fields as ConvertToTransaction and also tries to take a reference transaction
    /// id from the description.
    /// </summary>
    private static void ConvertToChargebackTransaction(SettlementEntry entry, IZahlungsabgleichTransaktion transaction)
    {
        transaction.TransaktionId = entry.AmazonTransactionId;
        transaction.Buchungsdatum = entry.TransactionPostedDate;
        transaction.Betrag = entry.TransactionAmount;
        transaction.Waehrung = entry.CurrencyCode;
        transaction.Verwendungszweck = !string.IsNullOrEmpty(entry.TransactionDescription)
            ? entry.TransactionDescription + " AmaOrderId: " + entry.AmazonOrderReferenceId 
            : "AmaOrderId: " + entry.AmazonOrderReferenceId;
        transaction.Zusatzinformationen = $"Store: {entry.StoreName} SellerOrderId: {entry.SellerOrderId} SellerRefId: {entry.SellerReferenceId}";
        transaction.Referenz = entry.SellerOrderId + " - " + entry.AmazonOrderReferenceId;
        transaction.Name = "Amazon Pay";
        transaction.Konto = string.Empty;
        transaction.Kontozusatz = string.Empty;
        transaction.Status = ZahlungsabgleichUmsatzstatus.New;
        transaction.Sichtbar = true;

        if (!string.IsNullOrEmpty(entry.TransactionDescription))
        {
            // Pattern: "S02-", 7 digits, "-", 7 digits, "-C", 6 digits. Only the first match
            // anywhere in the description is used; with no match, ReferenzTransaktionId is left
            // unset here.
            var match = Regex.Match(entry.TransactionDescription, @"S02-\d{7}-\d{7}-C\d{6}");
            if (match.Success)
            {
                transaction.ReferenzTransaktionId = match.Groups[0].Value;
            }
        }
    }

    private static void ConvertFeeToTransaction(SettlementEntry entry, IZahlungsabgleichTransaktion transaction)
    {
        // The suffix keeps the fee's id apart from the id of the main transaction created from the
        // same entry.
        transaction.TransaktionId = entry.AmazonTransactionId + ":Fee";
        transaction.Buchungsdatum = entry.TransactionPostedDate;
        // The fee amount is copied unchanged; its sign is not altered here.
        transaction.Betrag = entry.TotalTransactionFee;
        transaction.Waehrung = entry.CurrencyCode;
        transaction.Verwendungszweck = "Amazon Gebühr";
        transaction.Zusatzinformationen = entry.TransactionDescription ?? string.Empty;
        transaction.Referenz = entry.SellerOrderId + " - " + entry.AmazonOrderReferenceId;
        transaction.Buchungstyp = ZahlungsabgleichUmsatzBuchungstyp.Gebuehr;
        transaction.Name = "Amazon Pay";
        transaction.Konto = string.Empty;
        transaction.Kontozusatz = string.Empty;
        transaction.Status = ZahlungsabgleichUmsatzstatus.New;
        transaction.Sichtbar = true;
        // Links the fee back to its main transaction through the entry's id without the suffix.
        transaction.ReferenzTransaktionId = entry.AmazonTransactionId;
    }
}
