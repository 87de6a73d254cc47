/*
 * Lazily turns a SWIFT statement's lines into SepaTransaction objects for one account holder,
 * logging progress and a summary. The whole statement yields nothing when IsForAccount rejects it.
 * For unbooked input, lines without a currency, or without both a purpose and a payer name, are
 * skipped and counted. Because the method is an iterator, even the first log call runs only when
 * enumeration starts, and the summary is logged only after the last line has been consumed.
 */
using System.Collections.Generic;
using System.Linq;
using Galvira.EBICS;
using Galvira.Swift;
using melveFen.Forms.Zahlungsabgleich.Logging;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal sealed class SwiftStatementParser
{
    public IEnumerable<SepaTransaction> ParseTransactions(Swift9xxBase document, EbicsAccountInfo accountHolder, bool isBooked, IZahlungsabgleichLogger logger)
    {
        logger.ProgressLog($"Verarbeite Swift-Kontoauszug bestehend aus {document.Count} Zeilen", 0);
        logger.Debug($"Verarbeite Swift-Kontoauszug bestehend aus {document.Count} Zeilen");
        var importiert = 0;
        var ignoriert = 0;

        var idxLine = 0;
        // A statement for another account yields nothing but still reaches the summary, with both
        // counts at 0.
        if (document.IsForAccount(accountHolder))
        {
            foreach (var stmtline in GetStatementLines(document))
            {
                // Progress is the share of lines already finished, using integer division: the
                // third of four lines logs (3-1)*100/4 = 50.
                logger.ProgressLog($"Verarbeite Swift-Zeile {++idxLine} von {document.Count}", (idxLine - 1) * 100 / document.Count);
                logger.Debug($"Verarbeite Swift-Zeile {idxLine} von {document.Count}");

                // These filters apply only to unbooked transactions; booked lines are always
                // imported.
                if (!isBooked)
                {
                    if (string.IsNullOrWhiteSpace(stmtline.Currency))
                    {
                        logger.Warning(
                            $"Vorgemerkte Buchung über {stmtline.Amount.Value:N2} ignoriert: Keine Währung übermittelt");
                        ignoriert++;
                        continue;
                    }

                    if (string.IsNullOrWhiteSpace(stmtline.SepaPaymtPurpose) &&
                        string.IsNullOrWhiteSpace(stmtline.PayeePayerName))
                    {
                        logger.Warning(
                            $"Vorgemerkte Buchung über {stmtline.Amount.Value:N2} ignoriert: Kein Verwendungszweck und kein Sender angegeben");
                        ignoriert++;
                        continue;
                    }
                }

                // Joins the two codes with "+", so codes "A" and "B" give "A+B", and null parts
                // become empty strings.
                var ebicsDraft =
                    stmtline.TranTypeIdCode + "+" + stmtline.ZkaTranCode;
                importiert++;
                yield return
                    new SepaTransaction(
                        document.AccountIdentification,
                        document.AccountIBAN,
                        document.AccountBIC,
                        stmtline.PayeePayerName,
                        stmtline.PayeePayerAcctNo,
                        stmtline.PayeePayerBankCode,
                        new SepaAmount(stmtline.DecValue,
                            stmtline.Currency),
                        stmtline.EntryDate.ToDateTime(),
                        stmtline.SepaPaymtPurpose,
                        isBooked,
                        stmtline.EndToEndId,
                        stmtline.MandateId,
                        ebicsDraft);
            }
        }
        // The summary always reports one statement, because each call handles a single document.
        logger.Information($"1 Swift-Kontoauszug verarbeitet, {importiert} Umsätze importiert, {ignoriert} Umsätze ignoriert");
    }

    private static IEnumerable<SwiftStatementLine> GetStatementLines(Swift9xxBase statement)
    {
        // A null statement gives an empty sequence instead of an exception.
        return statement?.StatementLines.OfType<SwiftStatementLine>() ?? Enumerable.Empty<SwiftStatementLine>();
    }
}
