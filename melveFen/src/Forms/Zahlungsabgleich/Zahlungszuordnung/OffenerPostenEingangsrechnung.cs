/*
 * Wraps one open-item row of an incoming invoice for payment matching and books a matching
 * transaction against it. The constructor keeps the first of the grouped rows as the backing
 * record. The amount properties read and write that record's double fields, rounding to cents on
 * read. TryApplyZahlung reads BetragOffen, has the factory build an outgoing payment, persists it
 * through the resolved IZahlungenActionService, and then writes the new open and paid amounts back
 * into the same record.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using NormalizedString = melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.NormalizedString;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung
{
    internal sealed class OffenerPostenEingangsrechnung : IOffenerPostenEingangsrechnung
    {
        /// <summary>
        /// Backing row shared by every amount property; the setters write into it, so later reads
        /// see amounts booked by TryApplyZahlung.
        /// </summary>
        private readonly cylatroVoffenerposteneingangsrechnung _offenerPosten;

        /// <summary>
        /// The order-, customer- and eBay-related values start empty and are not reassigned in this
        /// class.
        /// </summary>
        public NormalizedString PaymentBestellNr { get; } = NormalizedString.Empty;

        public EbayUserId UserId { get; } = new EbayUserId(string.Empty);

        public IReadOnlyCollection<string> EbayItemIds { get; } = Array.Empty<string>();

        public IReadOnlyCollection<NormalizedString> GutschriftNr { get; } = Array.Empty<NormalizedString>();

        public IReadOnlyCollection<NormalizedString> Lieferscheinnummern { get; } = Array.Empty<NormalizedString>();

        public IReadOnlyCollection<NormalizedString> TrackingIds { get; } = Array.Empty<NormalizedString>();

        public IReadOnlyCollection<NormalizedString> EbayCheckoutVerwendungszweck { get; } = Array.Empty<NormalizedString>();

        public OffenerPostenEingangsrechnung(IEnumerable<cylatroVoffenerposteneingangsrechnung> groupedPosten, IPostenScoringService postenScoringService)
        {
            var listeRechnungenPosten = groupedPosten.ToList();
            // First throws on an empty sequence; only the first grouped row is kept and the others
            // are not read.
            _offenerPosten = listeRechnungenPosten.First();
            FremdbelegNr = new Services.NormalizedString(_offenerPosten.cFremdbelegnummer);
            // A null currency becomes an empty string; upper-casing makes "eur" and "EUR" the same
            // value.
            Waehrung = (_offenerPosten.cStandardWaehrungISO ?? string.Empty).ToUpperInvariant();
            // Both names are empty text but carry the scoring service's threshold.
            Name = new Name(string.Empty, postenScoringService.Schwellenwert);
            ShippingAddressName = new Name(string.Empty, postenScoringService.Schwellenwert);
        }

        public NormalizedString FremdbelegNr { get; }
        public int BestellungId { get; }
        public NormalizedString BestellNr { get; }
        public NormalizedString RechnungNr { get; }
        public NormalizedString ExterneBestellNr { get; }
        public NormalizedString KundenNr { get; }
        public decimal Skontobetrag { get; }
        public decimal Mahngebühr { get; }
        public string Waehrung { get; }
        public Name Name { get; }
        public Name ShippingAddressName { get; }

        public int EingangsrechnungId => _offenerPosten.kEingangsrechnung;

        public decimal EingangsrechnungBruttoGesamt
        {
            // Stored as double; reading rounds to two places away from zero, so 12.345 reads as
            // 12.35, while the setter stores the value unrounded.
            get => Math.Round((decimal)_offenerPosten.fWert, 2, MidpointRounding.AwayFromZero);
            set => _offenerPosten.fWert = (double)value;
        }

        public decimal EingangsrechnungBisherGezahlt
        {
            get => Math.Round((decimal)_offenerPosten.fZahlung, 2, MidpointRounding.AwayFromZero);
            set => _offenerPosten.fZahlung = (double)value;
        }

        public decimal BetragOffen
        {
            get => Math.Round((decimal)_offenerPosten.fWertOffen, 2, MidpointRounding.AwayFromZero);
            set => _offenerPosten.fWertOffen = (double)value;
        }

        public DateTime Erstellt => _offenerPosten.dErstellt;

        public override string ToString() => $"kEingangsrechnung({EingangsrechnungId})";

        public bool TryApplyZahlung(IOffenerUmsatz umsatz, Action<IVorgangsZahlungModel> zahlungSetupAction, ILogger logger, IZahlungFactory zahlungFactory, out decimal betrag)
        {
            var rechnungOffen = BetragOffen;

            // Only a zero or negative open amount is accepted; a positive balance is logged and
            // rejected with betrag zero.
            if (rechnungOffen > decimal.Zero)
            {
                logger.Debug(Resources.ZahlungResources.OffenerPostenEingangsrechnung_TryApplyZahlung____Problem__Der_offene_Betrag_der_Eingangsrechnung_darf_nicht_positiv_sein_);
                logger.Debug(((IOffenerPostenEingangsrechnung)this).GetLogString());

                betrag = decimal.Zero;

                return false;
            }

            // Max picks the value nearer zero when both are negative: open -100 and transaction
            // -40 give -40, so at most the smaller magnitude is booked.
            betrag = Math.Max(rechnungOffen, umsatz.BetragOffen);

            // Zero results when the transaction's open amount is zero, or when the invoice is zero
            // and the transaction is not positive; betrag already holds zero for the caller.
            if (betrag == decimal.Zero)
            {
                logger.Debug(Resources.ZahlungResources.OffenerPostenEingangsrechnung_TryApplyZahlung____Problem__Der_Zuweisungsbetrag_ist_0_0);
                logger.Debug(((IOffenerPostenEingangsrechnung)this).GetLogString());
                return false;
            }

            logger.Information(string.Format(Resources.ZahlungResources.OffenerPostenEingangsrechnung_TryApplyZahlung____Zuweisung_anwenden_mit_Betrag___0_C2_, betrag));

            // A positive result, such as a transaction of 30 against -100, gets no payment and is
            // rejected below with betrag reset to zero.
            var zahlung = betrag < decimal.Zero
                ? zahlungFactory.CreateZahlungenZahlungsausgangEingangsrechnung(this, umsatz, betrag)
                : null;

            if (zahlung is null)
            {
                betrag = decimal.Zero;

                return false;
            }

            // The caller's setup runs before persisting, so its changes are saved with the
            // payment.
            zahlungSetupAction(zahlung);

            var zahlungenService = this.GetDependencyResolver().GetInstance<IZahlungenActionService>();

            // Saves the single payment as a one-item sequence, without an attachment and marked as
            // not synced.
            zahlungenService.CreateNewZahlungUnsynchronised(zahlung.Yield(), attachment: false, synced: false, databaseMaster: null);

            //Update Werte
            BetragOffen -= betrag;
            // With betrag -40 and open -100, the open amount becomes -60 and the paid total drops
            // by 40; both writes happen only after the payment has been created.
            EingangsrechnungBisherGezahlt += betrag;

            return true;
        }
    }
}
