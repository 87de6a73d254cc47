/*
 * Turns SWIFT MT940 and MT942 bank statement messages from a reader into payment-matching
 * transaction records for one account. ReadUmsaetze picks the path by message type, and both paths
 * pull messages through _filter, which keeps only those matching the configured AccountInformation
 * when one is given. The statement lines of those messages are flattened and each line is turned
 * into a record by ErstelleUmsatz. MT940 lines are typed as direct debit or standard. MT942 lines
 * become pre-noted entries and are skipped with a warning when they lack the data needed. Every
 * record carries the same account and matching timestamp given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using lanvaFen.Logging;
using Galvira.Swift;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Models
{
    internal sealed class SwiftStatementParser
    {
        private readonly DateTime                  _abgleichsZeitpunkt;
        private readonly IZahlungsabgleichKonto    _konto;
        private readonly ILogger                   _logger;
        private readonly AccountInformation        _account;

        /// <summary>
        /// konto and logger are required, but account may be null, which turns off account
        /// filtering; abgleichsZeitpunkt is stamped onto every record created.
        /// </summary>
        public SwiftStatementParser(IZahlungsabgleichKonto konto, DateTime abgleichsZeitpunkt, ILogger logger, AccountInformation account)
        {
            _konto              = konto ?? throw new ArgumentNullException(nameof(konto));
            _logger             = logger ?? throw new ArgumentNullException(nameof(logger));
            _account            = account;
            _abgleichsZeitpunkt = abgleichsZeitpunkt;
        }
        
        /// <summary>
        /// The null check runs at call time because this method is not an iterator itself, while
        /// the MT942 path reads nothing until its result is enumerated.
        /// </summary>
        public IEnumerable<IZahlungsabgleichUmsatz> ReadUmsaetze(SwiftStatementReader reader, SwiftMessageType messageType)
        {
            if (reader == null) throw new ArgumentNullException(nameof(reader));

            // Any message type other than MT940 is read as MT942.
            switch (messageType)
            {
                case SwiftMessageType.MT940: return ReadMt940Umsaetze(reader);
                default: return ReadMt942Umsaetze(reader);
            }
        }

        /// <summary>
        /// With no AccountInformation all messages of the given number are returned; null messages
        /// are not removed here but later, when their lines are flattened.
        /// </summary>
        private IEnumerable<Swift9xxBase> _filter(SwiftStatementReader reader, int messageType)
        {
            if (this._account != null)
            {
                return Swift9xxBase.ReadAllMessages(reader, messageType)
                                   .Where(this._account.Matches);
            }
            
            return Swift9xxBase.ReadAllMessages(reader, messageType);
        }

        private IEnumerable<IZahlungsabgleichUmsatz> ReadMt940Umsaetze(SwiftStatementReader reader)
        {
            // Null messages contribute no lines, and statement lines that are not
            // SwiftStatementLine are dropped by OfType; the per-line Select runs lazily as the
            // result is enumerated.
            return this._filter(reader, 940)
                .SelectMany(statement => statement is null ? Enumerable.Empty<SwiftStatementLine>() : statement.StatementLines.OfType<SwiftStatementLine>())
                .Select(sLine =>
                {
                    var buchungsType = IsLastschrift(sLine) ? ZahlungsabgleichUmsatzBuchungstyp.Lastschrift : ZahlungsabgleichUmsatzBuchungstyp.Standard;
                    return this.ErstelleUmsatz(sLine, buchungsType);
                });
        }

        private IEnumerable<IZahlungsabgleichUmsatz> ReadMt942Umsaetze(SwiftStatementReader reader)
        {
            foreach (var swiftStatementLine in this._filter(reader, 942).SelectMany(statement => statement is null ? Enumerable.Empty<SwiftStatementLine>() : statement.StatementLines.OfType<SwiftStatementLine>()))
            {
                // Lines without a currency are logged with their amount and skipped rather than
                // failing the whole read.
                if (string.IsNullOrWhiteSpace(swiftStatementLine.Currency))
                {
                    this._logger.Warning(string.Format(ZahlungResources.SwiftStatementParser_ReadUmsaetzeMT942_Vorgemerkte_Buchung_über__0_C__konnte_nicht_verarbeitet_werden___keine_Währung_angegeben, swiftStatementLine.Amount.Value));
                    continue;
                }

                // A line is kept if it has at least a purpose or a payer name; with neither it is
                // logged and skipped.
                if (string.IsNullOrWhiteSpace(swiftStatementLine.SepaPaymtPurpose) && string.IsNullOrWhiteSpace(swiftStatementLine.PayeePayerName))
                {
                    _logger.Warning(string.Format(ZahlungResources.SwiftStatementParser_ReadUmsaetzeMT942_Vorgemerkte_Buchung_über__0_C__konnte_nicht_verarbeitet_werden___kein_Verwendungszweck_und_kein_Sender_angegeben, swiftStatementLine.Amount.Value));
                    continue;
                }

                yield return this.ErstelleUmsatz(swiftStatementLine, ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz);
            }
        }
        
        /// <summary>
        /// A line counts as a direct debit if its entry text contains the resource keyword,
        /// ignoring case, or else if ZkaTranCode is exactly "051" or "053". Example: empty entry
        /// text with code "053" gives true, while " 053" gives false because the ordinal comparison
        /// does not trim.
        /// </summary>
        private static bool IsLastschrift(SwiftStatementLine statementLine)
        {
            if (statementLine is null) return false;

            if (!string.IsNullOrWhiteSpace(statementLine.EntryText) && statementLine.EntryText.IndexOf(ZahlungResources.SwiftStatementParser_IsLastschrift_LASTSCHRIFT, StringComparison.OrdinalIgnoreCase) > -1) return true;
            return !string.IsNullOrWhiteSpace(statementLine.ZkaTranCode)
                && (statementLine.ZkaTranCode.Equals("051", StringComparison.Ordinal)
                    || statementLine.ZkaTranCode.Equals("053", StringComparison.Ordinal));
        }

        /// <summary>
        /// DateTime.MinValue is treated as a missing entry date, in which case the value date is
        /// used instead.
        /// </summary>
        private static DateTime ConvertDateTimeBasedOnAvailability(DateTime swiftDate, DateTime valueDate) => swiftDate != DateTime.MinValue ? swiftDate : valueDate;

        private IZahlungsabgleichUmsatz ErstelleUmsatz(SwiftStatementLine line, ZahlungsabgleichUmsatzBuchungstyp buchungsType)
        {
            // The entry date is preferred and the value date is only a fallback when the entry
            // date converts to DateTime.MinValue.
            var datum = ConvertDateTimeBasedOnAvailability(line.EntryDate.ToDateTime(), line.ValueDate.ToDateTime());
            
            this._logger.Debug(string.Format(ZahlungResources.SwiftStatementParser_ErstelleUmsatz_Neuer_Umsatz___0_____1_____2_____3_____4_____5_____6_, datum, line.PayeePayerName, line.PayeePayerAcctNo, line.PayeePayerBankCode, line.Currency, line.SepaPaymtPurpose, buchungsType));
            return new ZahlungsabgleichUmsatz(this._konto, this._abgleichsZeitpunkt, datum, line.PayeePayerName, line.PayeePayerAcctNo, line.PayeePayerBankCode, line.DecValue, line.Currency, line.SepaPaymtPurpose, buchungsType);
        }
    }
}
