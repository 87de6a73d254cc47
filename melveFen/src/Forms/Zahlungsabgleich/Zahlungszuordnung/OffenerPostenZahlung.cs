/*
 * Wraps a group of open-item payment rows as one open item for payment matching. The first row
 * supplies ids, order, invoice and customer numbers, amounts, currency and both names. Item ids,
 * delivery note numbers, tracking ids, checkout purposes and credit note numbers are collected
 * from every row. The amount setters write back into that first row. TryApplyZahlung books a bank
 * transaction only when its amount equals the rounded payment amount: it zeroes the amounts, saves
 * the payments the factory creates and, for negative amounts, links an outgoing record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Features;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using lanvaFen.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung
{
    [System.Diagnostics.DebuggerDisplay("Id = {ZahlungId}, Bestellung = {BestellungId}, BestellNr = {BestellNr.Text}, Betrag = {Zahlungsbetrag}")]
    internal sealed class OffenerPostenZahlung : IOffenerPosten, IOffenerPostenZahlung
    {
        private readonly List<NormalizedString> ebayCheckoutVerwendungszweck;
        private readonly List<string> ebayItemIds;
        private readonly List<NormalizedString> gutschriftNr;
        private readonly List<NormalizedString> lieferscheinnummern;
        /// <summary>
        /// First row of the group; every amount property reads and writes through this one object.
        /// </summary>
        private readonly cylatroVoffenerpostenzahlung grouopedPosten;
        private readonly List<NormalizedString> trackingIds;
        private readonly string waehrung;
        private readonly NormalizedString bestellNr;
        private readonly NormalizedString rechnungNr;
        private readonly NormalizedString externeBestellNr;
        private readonly NormalizedString kundenNr;
        private readonly NormalizedString paymentBestellNr;
        private readonly Name name;
        private readonly Name shippingAddressName;
        private readonly EbayUserId userId;

        public OffenerPostenZahlung(IEnumerable<cylatroVoffenerpostenzahlung> groupedPosten, IPostenScoringService postenScoringService)
        {
            // The sequence is materialized once so First and the Select calls below don't
            // enumerate it again; an empty group makes First throw.
            var list = groupedPosten.ToList();

            this.grouopedPosten = list.First();
            this.userId = new EbayUserId(this.grouopedPosten.cEbayUserId);
            this.bestellNr = new NormalizedString(this.grouopedPosten.cBestellNr);
            this.rechnungNr = new NormalizedString(this.grouopedPosten.cRechnungsNr);
            this.externeBestellNr = new NormalizedString(this.grouopedPosten.cExterneBestellNr);
            this.kundenNr = new NormalizedString(this.grouopedPosten.cKundenNr);
            // Rows carry no payment order number, so this is always empty.
            this.paymentBestellNr = NormalizedString.Empty;

            // Blank item ids are dropped, while duplicates across rows are kept.
            this.ebayItemIds = list
                .Select(posten => posten.cEbayItemID)
                .Where(item => !string.IsNullOrWhiteSpace(item))
                .ToList();

            this.lieferscheinnummern = OffenerPosten.Normalize(list.Select(posten => posten.cLieferscheinNr));
            this.trackingIds = OffenerPosten.Normalize(list.Select(posten => posten.cTrackingID));
            this.ebayCheckoutVerwendungszweck = OffenerPosten.Normalize(list.Select(posten => posten.cEbayCheckoutVerwendungszweck));
            this.gutschriftNr = OffenerPosten.Normalize(list.Select(posten => posten.cGutschriftNr));

            // A null currency becomes empty, and the code is uppercased, so "eur" becomes "EUR".
            this.waehrung = (this.grouopedPosten.cWaehrungIso ?? string.Empty).ToUpperInvariant();

            // Parts are joined with single spaces even when empty, so a null company with "Muster"
            // and "Max" gives " Muster Max".
            this.name = new Name(grouopedPosten.cRechnungsadresseFirma + " " + grouopedPosten.cRechnungsadresseName + " " + grouopedPosten.cRechnungsadresseVorname, postenScoringService.Schwellenwert);
            this.shippingAddressName = new Name(grouopedPosten.cLieferadresseFirma + " " + grouopedPosten.cLieferadresseName + " " + grouopedPosten.cLieferadresseVorname, postenScoringService.Schwellenwert);
        }

        public int ZahlungId => this.grouopedPosten.kZahlung;

        public int BestellungId => this.grouopedPosten.kBestellung;

        public IReadOnlyCollection<string> EbayItemIds => this.ebayItemIds;

        public IReadOnlyCollection<NormalizedString> Lieferscheinnummern => this.lieferscheinnummern;

        public IReadOnlyCollection<NormalizedString> TrackingIds => this.trackingIds;

        public IReadOnlyCollection<NormalizedString> EbayCheckoutVerwendungszweck => this.ebayCheckoutVerwendungszweck;

        public string Waehrung => this.waehrung;

        public string TransactionId => this.grouopedPosten.cTransactionId;

        public NormalizedString BestellNr => this.bestellNr;

        public NormalizedString RechnungNr => this.rechnungNr;

        public NormalizedString ExterneBestellNr => this.externeBestellNr;

        public NormalizedString KundenNr => this.kundenNr;

        public NormalizedString PaymentBestellNr => this.paymentBestellNr;

        public IReadOnlyCollection<NormalizedString> GutschriftNr => this.gutschriftNr;

        public DateTime Erstellt => this.grouopedPosten.dDatum;

        public decimal BetragOffen
        {
            get => (decimal)this.grouopedPosten.fBetragOffen;
            set => this.grouopedPosten.fBetragOffen = (double)value;
        }

        public decimal Skontobetrag => (decimal)this.grouopedPosten.fBetragSkonto;

        public decimal Mahngebühr => (decimal)this.grouopedPosten.fMahngebuehr;

        public ZahlungsabgleichMatchingOptionen MatchingOptionen => (ZahlungsabgleichMatchingOptionen)this.grouopedPosten.nMatchingOptionen;

        public Name Name => this.name;

        public Name ShippingAddressName => this.shippingAddressName;

        public EbayUserId UserId => this.userId;

        public decimal Zahlungsbetrag
        {
            // Rounds half away from zero to two places, e.g. 12.345 gives 12.35 and -12.345 gives
            // -12.35; the setter stores the value unrounded.
            get => Math.Round((decimal)this.grouopedPosten.fBetrag, 2, MidpointRounding.AwayFromZero);
            set => this.grouopedPosten.fBetrag = (double)value;
        }

        public bool TryApplyZahlung(IOffenerUmsatz umsatz, Action<cylatroZahlung> zahlungSetupAction, ILogger logger, IZahlungFactory zahlungFactory, out decimal betrag)
        {
            // The out value keeps the amount from before the zeroing below, so callers get the
            // booked sum.
            betrag = this.Zahlungsbetrag;

            // A zero amount is never booked, and the method reports 0.
            if (betrag == 0.0M)
            {
                return false;
            }

            // Exact comparison with the rounded amount: a transaction of 49.99 against a payment
            // of 50.00 counts as partial and is skipped.
            if (this.Zahlungsbetrag != umsatz.Betrag)
            {
                LoggerExtensions.Information(logger, "Umsätze die einen Teil der Zahlung beinhalten, werden übersprungen.");
                return false;
            }

            LoggerExtensions.Information(logger, "Verbuche Umsatz.");

            // Both amounts are cleared before the factory runs, so it receives this item with zero
            // open and zero payment amounts.
            this.BetragOffen = 0.0M;
            this.Zahlungsbetrag = 0.0M;

            foreach (cylatroZahlung zahlung in zahlungFactory.WeiseZahlungZu(this, umsatz))
            {
                // The caller's setup runs on each payment before it is saved.
                zahlungSetupAction(zahlung);
                zahlung.Save();
            }

            // For a negative transaction, only the first outgoing record found for this payment id
            // is linked to the transaction; if none exists, nothing is linked and the method still
            // returns true.
            if (umsatz.Betrag < 0.0M)
            {
                cylatroZahlungsabgleichausgang umsatzAusgang = cylatroZahlungsabgleichausgangList.FindByZahlungAusgang(this.ZahlungId).FirstOrDefault();
                if (umsatzAusgang != null)
                {
                    umsatzAusgang.kZahlungsabgleichUmsatzAusgang = umsatz.Id;
                    umsatzAusgang.Save();
                }
            }

            return true;
        }

        /// <summary>
        /// The order id is used as the text form.
        /// </summary>
        public override string ToString() => this.BestellungId.ToString();
    }
}
