/*
 * Wraps a group of joined open-item rows for one invoice and payment, taking the scalar values
 * from the first row and building the credit-note, eBay checkout, item id, delivery-note and
 * tracking lists from all rows. Order-related values are filled only when that row has an order
 * key above zero. The two amount properties read from and write to the first row. TryApplyZahlung
 * checks the payment amount against the turnover, zeroes both amounts, has the factory build
 * payments, runs the setup action on each and passes them to the payments action service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

using prireTec.classes.solsaTec.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;


/// <summary>
/// Offener Posten zu Rechnung der Zahlung. Da mittels Id kreuzweise gejoined wird handelt es sich nicht zwingend um direkt zugehörige Daten.
/// Kann zur Verwendung der Daten auf abweichende Bestellnummern (also wenn KundenNr-Id-Relation nicht eindeutig zugeordnet werden kann) verwendet werden.
/// </summary>
[DebuggerDisplay("Id = {ZahlungId}, Rechnung = {RechnungId}, RechnungNr = {RechnungNr.Text}, Betrag = {Zahlungsbetrag}")]
internal sealed class OffenerPostenRechnungZahlung : IOffenerPostenRechnung, IOffenerPostenZahlung
{
    /// <summary>
    /// The first row of the group: every scalar property reads from it, and the amount setters
    /// write back into it.
    /// </summary>
    private readonly cylatroVoffenerpostenrechnungzahlung _offenerPosten;

    private readonly List<NormalizedString> _gutschriftIds;

    private readonly List<NormalizedString> _ebayCheckoutVerwendungszweck;
    private readonly List<string> _ebayItemIds;
    private readonly List<NormalizedString> _trackingIds;
    private readonly List<NormalizedString> _lieferscheinnummern;

    public OffenerPostenRechnungZahlung(IEnumerable<cylatroVoffenerpostenrechnungzahlung> groupedPosten, IPostenScoringService postenScoringService)
    {
        // Materialised once because the group is enumerated several times below; First() throws on
        // an empty group.
        var posten = groupedPosten.ToList();

        // Other rows of the group contribute only to the lists built below.
        _offenerPosten = posten.First();

        RechnungNr = new NormalizedString(_offenerPosten.cRechnungsNr);

        KundenNr = new NormalizedString(_offenerPosten.cKundenNr);

        _gutschriftIds = OffenerPostenAuftrag.Normalize(posten.Select(posten => posten.cGutschriftNr));
        _ebayCheckoutVerwendungszweck = OffenerPostenAuftrag.Normalize(posten.Select(posten => posten.cEbayCheckoutVerwendungszweck));

        // A null currency becomes an empty string; otherwise it is upper-cased invariantly, e.g.
        // "eur" becomes "EUR".
        Waehrung = (_offenerPosten.cWaehrungIso ?? string.Empty).ToUpperInvariant();

        // Parts are joined with single spaces even when empty, e.g. a missing company and
        // "Müller", "Anna" give " Müller Anna"; the scoring threshold is passed into the name.
        Name = new(_offenerPosten.cRechnungsadresseFirma + " " + _offenerPosten.cRechnungsadresseName + " " + _offenerPosten.cRechnungsadresseVorname,
            postenScoringService.Schwellenwert);

        ShippingAddressName = new(_offenerPosten.cLieferadresseFirma + " " + _offenerPosten.cLieferadresseName + " " + _offenerPosten.cLieferadresseVorname,
            postenScoringService.Schwellenwert);

        // This type never carries a payment order number.
        PaymentBestellNr = NormalizedString.Empty;

        // An order key of zero or less means no order: the order fields become empty values and
        // the lists empty, so no collection property is ever null.
        if (_offenerPosten.kAuftrag > 0)
        {
            BestellNr = new NormalizedString(_offenerPosten.cBestellNr);

            ExterneBestellNr = new NormalizedString(_offenerPosten.cExterneBestellNr);

            UserId = new(_offenerPosten.cEbayBuyerUserId);

            // Item ids are only filtered for blanks, not normalised, and duplicates across rows
            // are kept.
            _ebayItemIds = posten.Select(posten => posten.cEbayItemID).Where(item => !string.IsNullOrWhiteSpace(item)).ToList();

            _lieferscheinnummern = OffenerPostenAuftrag.Normalize(posten.Select(posten => posten.cLieferscheinnummer));

            _trackingIds = OffenerPostenAuftrag.Normalize(posten.Select(posten => posten.cTrackingID));
        }
        else
        {
            BestellNr = NormalizedString.Empty;

            ExterneBestellNr = NormalizedString.Empty;

            UserId = new(string.Empty);

            _ebayItemIds = [];

            _lieferscheinnummern = [];

            _trackingIds = [];
        }
    }

    public string Waehrung { get; }

    public NormalizedString BestellNr { get; }

    public NormalizedString RechnungNr { get; }

    public NormalizedString ExterneBestellNr { get; }

    public NormalizedString KundenNr { get; }

    public NormalizedString PaymentBestellNr { get; }

    public Name Name { get; }

    public Name ShippingAddressName { get; }

    public EbayUserId UserId { get; }

    public int RechnungId => _offenerPosten.kRechnung;

    public int ZahlungId => _offenerPosten.kZahlung;

    public int BestellungId => _offenerPosten.kAuftrag;

    public IReadOnlyCollection<string> EbayItemIds => _ebayItemIds;

    public IReadOnlyCollection<NormalizedString> Lieferscheinnummern => _lieferscheinnummern;

    public IReadOnlyCollection<NormalizedString> TrackingIds => _trackingIds;

    public IReadOnlyCollection<NormalizedString> EbayCheckoutVerwendungszweck => _ebayCheckoutVerwendungszweck;

    public string TransactionId => _offenerPosten.cTransactionId;

    public IReadOnlyCollection<NormalizedString> GutschriftNr => _gutschriftIds;

    public DateTime Erstellt => _offenerPosten.dDatum;

    public decimal BetragOffen
    {
        // Converts between the row's double and decimal on each access.
        get => (decimal)_offenerPosten.fBetragOffen;
        set => _offenerPosten.fBetragOffen = (double)value;
    }

    public decimal Skontobetrag => (decimal)_offenerPosten.fBetragSkonto;

    public decimal Mahngebühr => (decimal)_offenerPosten.fMahngebuehr;

    public decimal Zahlungsbetrag
    {
        // Rounded to two places away from zero, e.g. 12.345 reads as 12.35; the setter stores the
        // value unrounded.
        get => decimal.Round((decimal)_offenerPosten.fBetrag, 2, MidpointRounding.AwayFromZero);
        set => _offenerPosten.fBetrag = (double)value;
    }

    public override string ToString()
    {
        return $"Rechnung({RechnungId})";
    }
    /// <summary>
    /// Überschreibt eine bestehende Zahlung in der Datenbank.
    /// </summary>
    /// <param name="umsatz">Der zugewiesene Umsatz.</param>
    /// <param name="zahlungSetupAction">Setup für Zahlungsparameter.</param>
    /// <param name="logger"><see cref="ILogger"/> der für Kommunikation mit dem Bediener verwendet wird.</param>
    /// <param name="zahlungFactory">Fabrik für die Erstellung neuer Zahlungen.</param>
    /// <param name="betrag">Der zugeordnete Betrag oder <c>0</c> wenn die Zuweisung übersprungen wurde.</param>
    /// <remarks>Da eine bestehende Zahlung überschrieben wird sind keine (weiteren) Prüfungen auf doppelte Zahlung / Rechnung oder ähnliches möglich. </remarks>
    public bool TryApplyZahlung(IOffenerUmsatz umsatz, Action<IVorgangsZahlungModel> zahlungSetupAction, ILogger logger, IZahlungFactory zahlungFactory, out decimal betrag)
    {
        // The out value is set before any check; whenever the method returns false, betrag is 0.
        betrag = Zahlungsbetrag;

        // A zero payment amount leaves nothing to assign.
        if (betrag == 0M)
        {
            return false;
        }

        // Requires exact equality of the rounded amount with the turnover, e.g. 10.00 against 9.99
        // is logged and rejected with betrag reset to 0.
        if (Zahlungsbetrag != umsatz.Betrag)
        {
            logger.Information(ZahlungResources.OffenerPostenRechnungZahlung_TryApplyZahlung____Fehlerhafte_Daten_bei_Umsatzzuweisung_auf_bestehende_Zahlung_);

            betrag = 0M;

            return false;
        }

        logger.Information(ZahlungResources.OffenerPostenRechnungZahlung_TryApplyZahlung____Zuweisung_anwenden_auf_bestehende_Zahlung);

        // Both amounts are zeroed on the wrapped row before the factory receives this object, so
        // the factory sees zero amounts.
        BetragOffen = 0M;
        Zahlungsbetrag = 0M;

        // Materialised so that the setup action and the service work on the same payment
        // instances.
        var zahlungen = zahlungFactory.WeiseZahlungZu(this, umsatz).ToList();

        foreach (var zahlung in zahlungen)
        {
            zahlungSetupAction(zahlung);
        }

        // The service is resolved at call time rather than passed in.
        var zahlungenService = this.GetDependencyResolver().GetInstance<IZahlungenActionService>();
        zahlungenService.CreateNewZahlungUnsynchronised(zahlungen, false, false);

        // betrag still holds the rounded amount read before zeroing, so callers get the assigned
        // sum.
        return true;
    }
}
