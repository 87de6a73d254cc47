/*
 * Turns SepaTransaction objects into new entries of a transaction list. Each entry is created
 * through AddNew on the held list and then filled by Convert, which also derives the booking type
 * and the legacy transaction id.
 */
#nullable disable
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common
{
    internal sealed class SepaTransactionConverter
    {
        private readonly IZahlungsabgleichTransaktionList _transactions;

        public SepaTransactionConverter(
            IZahlungsabgleichTransaktionList transactions)
        {
            _transactions = transactions;
        }

        public void Add(SepaTransaction sepa)
        {
            var transaction = _transactions.AddNew();

            Convert(sepa, transaction);
        }

        public void AddRange(IEnumerable<SepaTransaction> sepa)
        {
            foreach (var sepaTransaction in sepa)
            {
                Add(sepaTransaction);
            }
        }

        /// <summary>
        /// Null IBAN, name and BIC become empty strings before the id is computed from the entry's
        /// fields, so null and empty values give the same id. Amount must be non-null, because its
        /// value and currency are read directly.
        /// </summary>
        private void Convert(SepaTransaction sepa, IZahlungsabgleichTransaktion transaction)
        {
            transaction.Konto = sepa.IBAN ?? string.Empty;
            transaction.Name = sepa.Name ?? string.Empty;
            transaction.Status = ZahlungsabgleichUmsatzstatus.Unbearbeitet;
            transaction.Buchungstyp = GetBuchungstyp(sepa);
            transaction.Zusatzinformationen = string.Empty;
            transaction.Buchungsdatum = sepa.Date;
            transaction.Betrag = sepa.Amount.Value;
            transaction.Kontozusatz = sepa.BIC ?? string.Empty;
            transaction.ReferenzTransaktionId = null;
            transaction.Sichtbar = true;
            transaction.Verwendungszweck = sepa.Purpose;
            transaction.Waehrung = sepa.Amount.Currency;
            transaction.TransaktionId = SepaTransactionIdService.GenerateLegacy(
                transaction.Konto,
                transaction.Kontozusatz,
                transaction.Name,
                transaction.Buchungsdatum,
                transaction.Betrag,
                transaction.Waehrung,
                transaction.Verwendungszweck);
        }

        /// <summary>
        /// Checks run in a fixed order. An unbooked row is pending even when it carries the fee
        /// marker, and a fee wins over a direct debit. Otherwise the sign decides: negative amounts
        /// become Scheckbuchung, zero or positive become Zahlungseingang. For example, a booked -10
        /// row with TypeCode NDDT becomes Lastschrift.
        /// </summary>
        private static ZahlungsabgleichUmsatzBuchungstyp GetBuchungstyp(SepaTransaction sepa)
        {
            if (!sepa.IsBooked)
            {
                return ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz;
            }

            // A fee (CSV rows with the fee marker) is linked to its booking by the module afterwards.
            if (sepa.IsFee)
            {
                return ZahlungsabgleichUmsatzBuchungstyp.Gebuehr;
            }

            if (sepa.IsLastschrift)
            {
                return ZahlungsabgleichUmsatzBuchungstyp.Lastschrift;
            }

            return sepa.Amount.Value < 0m
                ? ZahlungsabgleichUmsatzBuchungstyp.Scheckbuchung
                : ZahlungsabgleichUmsatzBuchungstyp.Zahlungseingang;
        }
    }
}
