/*
 * Turns PayPal transaction details into entries of an IZahlungsabgleichTransaktionList that is
 * passed in at construction and written by both Add and Refresh. Each detail is first mapped to a
 * booking type from its event code and to a status from its status code. If either mapping yields
 * null, Add skips the detail and Refresh removes the stored entry. Otherwise FillTransaction
 * copies amount, date, payer and text fields onto the entry, and ProcessFees may append a second
 * entry for the fee. Payer name and purpose text are built from several optional fields, and the
 * purpose is capped at 255 characters.
 */
using System;
using System.Linq;
using System.Text;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client;
using prireTec.BusinessLayer.Zahlungsabgleich;
using lanvaFen.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal
{
    internal sealed class PayPalTransactionConverter
    {
        /// <summary>
        /// Target list shared by Add, ProcessFees and Refresh; new entries come from AddNew and
        /// dropped ones leave through Remove.
        /// </summary>
        private readonly IZahlungsabgleichTransaktionList _transactions;

        public PayPalTransactionConverter(IZahlungsabgleichTransaktionList transactions)
        {
            _transactions = transactions;
        }

        public void Add(TransactionDetail paypalTransaction, IZahlungsabgleichLogger logger)
        {
            // Both lookups run before the check, so a detail with an unknown event code and an
            // unknown status logs two warnings. Event code T1105 yields null without any warning,
            // so such details are dropped silently.
            var buchungstyp = GetBuchungstyp(paypalTransaction, logger);
            var status      = GetStatus(paypalTransaction, logger);

            if (!buchungstyp.HasValue || !status.HasValue)
            {
                return;
            }

            // The main entry is created and filled before ProcessFees runs, so a fee entry always
            // follows its transaction in the list.
            var transaction = _transactions.AddNew();

            FillTransaction(paypalTransaction, transaction, buchungstyp.Value, status.Value);
            ProcessFees(paypalTransaction);
        }

        private void ProcessFees(TransactionDetail paypalTransaction)
        {
            // Fees are booked only for status codes S and V, the two that GetStatus maps to Aktiv;
            // details with P or D get no fee entry.
            if (paypalTransaction.TransactionInfo.TransactionStatus != "S" &&
                paypalTransaction.TransactionInfo.TransactionStatus != "V")
            {
                return;
            }

            // A missing or zero fee produces no entry, so a transaction without fees adds exactly
            // one item.
            if (paypalTransaction.TransactionInfo.FeeAmount == null ||
                paypalTransaction.TransactionInfo.FeeAmount == 0.00M)
            {
                return;
            }

            var feeTransaction = _transactions.AddNew();

            feeTransaction.Betrag              = paypalTransaction.TransactionInfo.FeeAmount;
            feeTransaction.Buchungsdatum       = paypalTransaction.TransactionInfo.TransactionInitiationDate.ToLocalTime();
            // The fee entry always gets Wartungsgebuehren and Aktiv, whatever the event code and
            // status of the transaction it belongs to.
            feeTransaction.Buchungstyp         = ZahlungsabgleichUmsatzBuchungstyp.Wartungsgebuehren;
            feeTransaction.Konto               = paypalTransaction.PayerInfo.EmailAddress;
            feeTransaction.Kontozusatz         = paypalTransaction.PayerInfo.AccountId;
            feeTransaction.Name                = "PayPal";
            feeTransaction.Referenz            = paypalTransaction.TransactionInfo.InvoiceId;
            // The fee entry points back to the main transaction through ReferenzTransaktionId, and
            // its own id appends ":Fee", so id ABC becomes ABC:Fee and differs from the main
            // entry's id.
            feeTransaction.ReferenzTransaktionId = paypalTransaction.TransactionInfo.TransactionId;
            feeTransaction.Sichtbar            = true;
            feeTransaction.Status              = ZahlungsabgleichUmsatzstatus.Aktiv;
            feeTransaction.StatusText          = paypalTransaction.TransactionInfo.TransactionStatus;
            feeTransaction.TransaktionId       = paypalTransaction.TransactionInfo.TransactionId + ":Fee";
            feeTransaction.Verwendungszweck    = GetVerwendungszweck(paypalTransaction);
            feeTransaction.Waehrung            = paypalTransaction.TransactionInfo.FeeAmount.CurrencyCode;
            feeTransaction.Zusatzinformationen = PayPalTransactionEventCodes.GetInfo(paypalTransaction.TransactionInfo.TransactionEventCode);
        }

        private static void FillTransaction(TransactionDetail paypalTransaction,
            IZahlungsabgleichTransaktion transaction,
            ZahlungsabgleichUmsatzBuchungstyp buchungstyp, ZahlungsabgleichUmsatzstatus status)
        {
            transaction.Betrag = paypalTransaction.TransactionInfo.TransactionAmount;
            transaction.Buchungsdatum = paypalTransaction.TransactionInfo.TransactionInitiationDate.ToLocalTime();
            transaction.Buchungstyp = buchungstyp;
            transaction.Konto = paypalTransaction.PayerInfo.EmailAddress;
            transaction.Kontozusatz = paypalTransaction.PayerInfo.AccountId;
            transaction.Name = GetName(paypalTransaction);
            transaction.Referenz = paypalTransaction.TransactionInfo.InvoiceId;
            // Only a reference of type TXN is kept. Any other reference type sets
            // ReferenzTransaktionId to null, which also clears a value set earlier when Refresh
            // refills an entry.
            transaction.ReferenzTransaktionId = paypalTransaction.TransactionInfo.PaypalReferenceIdType == "TXN"
                ? paypalTransaction.TransactionInfo.PaypalReferenceId
                : null;
            transaction.Sichtbar = true;
            transaction.Status = status;
            transaction.StatusText = paypalTransaction.TransactionInfo.TransactionStatus;
            transaction.TransaktionId = paypalTransaction.TransactionInfo.TransactionId;
            transaction.Verwendungszweck = GetVerwendungszweck(paypalTransaction);
            transaction.Waehrung = paypalTransaction.TransactionInfo.TransactionAmount.CurrencyCode;
            transaction.Zusatzinformationen = PayPalTransactionEventCodes.GetInfo(paypalTransaction.TransactionInfo.TransactionEventCode);
        }

        /// <summary>
        /// Joins invoice id, custom field, subject, payer account id and alternate full name with "
        /// - ", leaving out empty ones; invoice INV1 and subject Shoes with nothing else give "INV1
        /// - Shoes". The null-conditional reads let TransactionInfo, PayerInfo or PayerName be null
        /// without failing here.
        /// </summary>
        private static string GetVerwendungszweck(TransactionDetail transaction)
        {
            var sb = new StringBuilder();

            if (!string.IsNullOrEmpty(transaction.TransactionInfo?.InvoiceId))
            {
                sb.Append(transaction.TransactionInfo.InvoiceId);
            }

            if (!string.IsNullOrEmpty(transaction.TransactionInfo?.CustomField))
            {
                AddDelimiterIfNotEmpty(sb, " - ");
                sb.Append(transaction.TransactionInfo.CustomField);
            }

            if (!string.IsNullOrEmpty(transaction.TransactionInfo?.TransactionSubject))
            {
                AddDelimiterIfNotEmpty(sb, " - ");
                sb.Append(transaction.TransactionInfo.TransactionSubject);
            }

            if (!string.IsNullOrEmpty(transaction.PayerInfo?.AccountId))
            {
                AddDelimiterIfNotEmpty(sb, " - ");
                sb.Append(transaction.PayerInfo.AccountId);
            }

            if (!string.IsNullOrEmpty(transaction.PayerInfo?.PayerName?.AlternateFullName))
            {
                AddDelimiterIfNotEmpty(sb, " - ");
                sb.Append(transaction.PayerInfo.PayerName.AlternateFullName);
            }

            if (transaction.CartInfo?.ItemDetails?.Any() == true)
            {
                AddDelimiterIfNotEmpty(sb, " - ");
                // Cart items add their distinct item codes, then a space, then their distinct item
                // names, each group separated by spaces; codes A, A, B with names Hat, Cap give "A
                // B Hat Cap".
                sb.Append(string.Join(" ", transaction.CartInfo.ItemDetails.Select(item => item.ItemCode).Distinct()));
                sb.Append(" ");
                sb.Append(string.Join(" ", transaction.CartInfo.ItemDetails.Select(item => item.ItemName).Distinct()));
            }

            // Trimming runs before the length cap, so trailing spaces do not count. A
            // 300-character result is cut to its first 255 characters; a result of exactly 255
            // passes through the same Substring unchanged.
            var verwendungszweck = sb.ToString().Trim();
            if (verwendungszweck.Length >= 255)
            {
                return verwendungszweck.Substring(0, 255);
            }

            return verwendungszweck;
        }

        /// <summary>
        /// Adds the delimiter only after earlier content, so the first field present is never
        /// preceded by " - ".
        /// </summary>
        private static void AddDelimiterIfNotEmpty(StringBuilder sb, string delimiter)
        {
            if (sb.Length > 0)
            {
                sb.Append(delimiter);
            }
        }

        /// <summary>
        /// Prefers AlternateFullName; otherwise joins GivenName and Surname with a space, so Anna
        /// and Meyer give "Anna Meyer". If both name parts are empty, the result is a single space.
        /// </summary>
        private static string GetName(TransactionDetail paypalTransaction)
        {
            var sb = new StringBuilder();

            if (!string.IsNullOrEmpty(paypalTransaction.PayerInfo.PayerName.AlternateFullName))
            {
                sb.Append(paypalTransaction.PayerInfo.PayerName.AlternateFullName);
            }
            else
            {
                sb.Append(paypalTransaction.PayerInfo.PayerName.GivenName);
                sb.Append(" ");
                sb.Append(paypalTransaction.PayerInfo.PayerName.Surname);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Maps status codes V and S to Aktiv, P to Storniert and D to Reediert. Any other code,
        /// including null, is logged and returns null, so the caller skips the detail or removes
        /// the entry.
        /// </summary>
        private ZahlungsabgleichUmsatzstatus? GetStatus(TransactionDetail paypalTransaction,
            IZahlungsabgleichLogger logger)
        {
            switch (paypalTransaction.TransactionInfo.TransactionStatus)
            {
                case "V":
                    return ZahlungsabgleichUmsatzstatus.Aktiv;
                case "P":
                    return ZahlungsabgleichUmsatzstatus.Storniert;
                case "D":
                    return ZahlungsabgleichUmsatzstatus.Reediert;
                case "S":
                    return ZahlungsabgleichUmsatzstatus.Aktiv;
            }

            logger.Warning
            (
                $"Unbekannter Transaktions-Status: {paypalTransaction.TransactionInfo.TransactionStatus} - Transaktion #{paypalTransaction.TransactionInfo.TransactionId} wird ignoriert"
            );
            return null;
        }

        private ZahlungsabgleichUmsatzBuchungstyp? GetBuchungstyp(TransactionDetail paypalTransaction,
            IZahlungsabgleichLogger logger)
        {
            // Exact codes are checked before the prefix rules. As a result, T1106, T1108 and T1109
            // get their own types instead of Lastschrift from the T11 prefix, and T1105 is
            // excluded outright.
            switch (paypalTransaction.TransactionInfo.TransactionEventCode)
            {
                case "T1105":
                    return null;
                case "T1106":
                    return ZahlungsabgleichUmsatzBuchungstyp.Sonstiges;
                case "T1108":
                case "T1109":
                    return ZahlungsabgleichUmsatzBuchungstyp.Wartungsgebuehren;
            }

            // Prefixes are tested in the order T00, T11, T12, so T0006 becomes Gebucht and T1107
            // becomes Lastschrift. A code that matches none of them is logged and ignored.
            if (paypalTransaction.TransactionInfo.TransactionEventCode.StartsWith("T00"))
            {
                return ZahlungsabgleichUmsatzBuchungstyp.Gebucht;
            }

            if (paypalTransaction.TransactionInfo.TransactionEventCode.StartsWith("T11"))
            {
                return ZahlungsabgleichUmsatzBuchungstyp.Lastschrift;
            }

            if (paypalTransaction.TransactionInfo.TransactionEventCode.StartsWith("T12"))
            {
                return ZahlungsabgleichUmsatzBuchungstyp.Sonstiges;
            }

            logger.Warning
            (
                $"Unbekannter TransaktionsEventCode: {paypalTransaction.TransactionInfo.TransactionEventCode} - Transaktion #{paypalTransaction.TransactionInfo.TransactionId} wird ignoriert"
            );
            return null;
        }

        /// <summary>
        /// Re-evaluates a stored entry against newer data for the same transaction. If the new
        /// detail no longer maps to a status or booking type, the entry is removed from the list.
        /// Otherwise the entry is refilled only when its status changed; with an unchanged status
        /// every field stays as it was, even if amounts or texts differ.
        /// </summary>
        public void Refresh(IZahlungsabgleichTransaktion transaction, TransactionDetail newTransaction,
            IZahlungsabgleichLogger logger)
        {
            var status = GetStatus(newTransaction, logger);
            var buchungstyp = GetBuchungstyp(newTransaction, logger);

            if (!status.HasValue || !buchungstyp.HasValue)
            {
                logger.Warning($"Vorgemerkte Transaktion {newTransaction.TransactionInfo.TransactionId} wurde entfernt");
                _transactions.Remove(transaction);
                return;
            }

            if (status.Value != transaction.Status)
            {
                transaction.Status = status.Value;

                FillTransaction(newTransaction, transaction, buchungstyp.Value, status.Value);
                // ProcessFees appends a new fee entry built from the new data; it does not look up
                // or replace a fee entry added earlier.
                ProcessFees(newTransaction);

                logger.Information($"Vorgemerkte Transaktion {newTransaction.TransactionInfo.TransactionId} wurde aktualisiert");
            }
        }
    }
}
