/*
 * Turns the lines of SWIFT statements into reconciliation transactions in the list passed to the
 * constructor. Each line is paired with its statement and flattened into a SwiftTransaction.
 * IsValid then drops, with a logged warning, MT 942 lines that lack a currency or lack both a
 * purpose and a payer name. Convert copies the fields, picks the booking type and stores the full
 * transaction as JSON in Details. It then derives TransaktionId from the copied core fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using Galvira.Swift;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal sealed class SwiftStatementLineConverter
{
    private readonly ILogger _logger;

    private readonly IZahlungsabgleichTransaktionList _transactions;

    public SwiftStatementLineConverter(IZahlungsabgleichTransaktionList transactions, ILogger logger)
    {
        _transactions = transactions;
        _logger = logger;
    }

    /// <summary>
    /// The SelectMany result selector hands both the statement and the line to Parse, so the header
    /// data travels with every line.
    /// </summary>
    private IList<SwiftTransaction> GetTransactions(IEnumerable<Swift9xxBase> statements)
    {
        return statements.SelectMany(
            statement => statement.StatementLines.OfType<SwiftStatementLine>(),
            SwiftTransaction.Parse)
            .Where(IsValid)
            .ToList();
    }

    public void AddStatements(IEnumerable<Swift9xxBase> statements)
    {
        // A null sequence adds nothing to the list.
        if (statements == null) return;
        var transactions = GetTransactions(statements).Where(IsValid);

        foreach (var transaction in transactions)
        {
            // AddNew creates the entry in the list first, and Convert then fills it in place.
            var zaTransaction = _transactions.AddNew();
            Convert(transaction, zaTransaction);
        }
    }

    private void Convert(SwiftTransaction swiftTransaction, IZahlungsabgleichTransaktion transaction)
    {
        transaction.Name = swiftTransaction.PayeePayerName ?? string.Empty;
        transaction.Konto = swiftTransaction.PayeePayerAcctNo ?? string.Empty;
        transaction.Kontozusatz = swiftTransaction.PayeePayerBankCode ?? string.Empty;
        transaction.Betrag = swiftTransaction.Amount.Value;
        transaction.Waehrung = swiftTransaction.Amount.Currency;
        transaction.Verwendungszweck = swiftTransaction.SepaPaymtPurpose ?? string.Empty;
        transaction.Buchungstyp = GetBuchungstyp(swiftTransaction);
        transaction.Buchungsdatum = swiftTransaction.EntryDate;
        transaction.Status = ZahlungsabgleichUmsatzstatus.New;
        transaction.ReferenzTransaktionId = null;
        transaction.Sichtbar = true;
        // Details holds the whole SwiftTransaction serialized with its short JsonProperty keys.
        transaction.Details = JsonConvert.SerializeObject(swiftTransaction);
        // The ID is built last because it reads the fields already set above, with null values
        // already turned into empty strings.
        transaction.TransaktionId = SepaTransactionIdService.GenerateLegacy(transaction.Konto, transaction.Kontozusatz, transaction.Name, transaction.Buchungsdatum, transaction.Betrag, transaction.Waehrung, transaction.Verwendungszweck);
    }

    private bool IsValid(SwiftTransaction transaction)
    {
        // Only MT 942 lines are checked, so lines with any other MT are always valid.
        if (transaction.MT == 942 && string.IsNullOrEmpty(transaction.Amount.Currency))
        {
            _logger.Warning(string.Format(ZahlungResources.SwiftStatementLineConverter_IsValid_MissingCurrency,
                transaction.Amount.Value));
            return false;
        }

        if (transaction.MT == 942 && string.IsNullOrWhiteSpace(transaction.SepaPaymtPurpose) &&
            string.IsNullOrWhiteSpace(transaction.PayeePayerName))
        {
            _logger.Warning(string.Format(ZahlungResources.SwiftStatementLineConverter_IsValid_MissingPurpose,
                transaction.Amount.Value));
            return false;
        }

        return true;
    }

    private static ZahlungsabgleichUmsatzBuchungstyp GetBuchungstyp(SwiftTransaction swiftLine)
    {
        // Order of precedence: MT 942 or mark "EC"/"ED" gives Vorgemerkter_Umsatz, then
        // "LASTSCHRIFT" in the entry text or code "104"/"105" gives Lastschrift, and otherwise the
        // sign decides. For example, MT 940 with mark "D", no matching text or code and amount -50
        // gives Ausgang.
        var isDirectDebit = swiftLine.DebitCreditMark is "EC" or "ED";
        if (swiftLine.MT == 942 || isDirectDebit)
        {
            return ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz;
        }
        if (!string.IsNullOrWhiteSpace(swiftLine.EntryText) &&
                 swiftLine.EntryText.IndexOf("LASTSCHRIFT", StringComparison.OrdinalIgnoreCase) > -1)
        {
            return ZahlungsabgleichUmsatzBuchungstyp.Lastschrift;
        }
        else if (!string.IsNullOrWhiteSpace(swiftLine.ZkaTranCode))
        {
            // Equals is an exact comparison, so a padded code such as " 104" does not match.
            if (swiftLine.ZkaTranCode.Equals("104") || swiftLine.ZkaTranCode.Equals("105"))
            {
                return ZahlungsabgleichUmsatzBuchungstyp.Lastschrift;
            }
        }

        // An amount of exactly zero is classified as Eingang.
        return swiftLine.Amount.Value < 0
            ? ZahlungsabgleichUmsatzBuchungstyp.Ausgang
            : ZahlungsabgleichUmsatzBuchungstyp.Eingang;
    }
}
