using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.UI.Mvvm.Abstractions.Ui;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;
/// <summary>
/// Represents an offener Posten/open posten for orders that are already paid.
/// </summary>
[DebuggerDisplay("Id = {ZahlungId}, Bestellung = {BestellungId}, BestellNr = {BestellNr.Text}, Betrag = {Zahlungsbetrag}")]
internal sealed class OffenerPostenAuftragZahlung : IOffenerPosten, IOffenerPostenZahlung, ITransactionId
{
    /// <summary>
    /// Gibt die Gutschriftsnummern des Postens zurück. Auftrags/Bestellposten haben keine Gutschriften
    /// </summary>
    public IReadOnlyCollection<NormalizedString> GutschriftNr => [];
    /// <summary>
    /// Wraps a payment row that already exists on an order, not an open balance.
    /// </summary>
    private readonly cylatroVoffenerpostenauftragzahlung _offenerPosten;
    private readonly List<string> _ebayItemIds;
    private readonly List<NormalizedString> _lieferscheinnummern;
    private readonly List<NormalizedString> _trackingIds;
    private readonly List<NormalizedString> _ebayCheckoutVerwendungszweck;

    public OffenerPostenAuftragZahlung(IEnumerable<cylatroVoffenerpostenauftragzahlung> groupedPosten, IPostenScoringService postenScoringService)
    {
        var posten = groupedPosten.ToList();
        // All row-level fields are read from the first row of the group; an empty group makes
        // First throw.
        _offenerPosten = posten.First();

        UserId = new EbayUserId(_offenerPosten.cEbayUserId);
        BestellNr = new NormalizedString(_offenerPosten.cBestellNr);
        ExterneBestellNr = new NormalizedString(_offenerPosten.cExterneBestellNr);
        KundenNr = new NormalizedString(_offenerPosten.cKundenNr);
        // These rows have no payment order number, so the empty value is used.
        PaymentBestellNr = NormalizedString.Empty;

        // Item ids keep duplicates and whitespace variants; only the lists below go through
        // Normalize.
        _ebayItemIds = posten
                       .Select(posten => posten.cEbayItemID)
                       .Where(item => !string.IsNullOrWhiteSpace(item))
                       .ToList();
        // The same Normalize as the order entry is used so both kinds of entry compare in the same
        // way.
        _lieferscheinnummern = OffenerPostenAuftrag.Normalize(posten.Select(posten => posten.cLieferscheinNr));
        _trackingIds = OffenerPostenAuftrag.Normalize(posten.Select(posten => posten.cTrackingID));
        _ebayCheckoutVerwendungszweck = OffenerPostenAuftrag.Normalize(posten.Select(posten => posten.cEbayCheckoutVerwendungszweck));
        // Upper-cased for case-insensitive currency comparison; null becomes an empty string.
        Waehrung = (_offenerPosten.cWaehrungIso ?? string.Empty).ToUpperInvariant();

        Name = new Name($"{_offenerPosten.cRechnungsadresseFirma} {_offenerPosten.cRechnungsadresseName} {_offenerPosten.cRechnungsadresseVorname}", postenScoringService.Schwellenwert);
        ShippingAddressName = new Name($"{_offenerPosten.cLieferadresseFirma} {_offenerPosten.cLieferadresseName} {_offenerPosten.cLieferadresseVorname}", postenScoringService.Schwellenwert);
    }

    /// <summary>
    /// Gets the waehrung.
    /// </summary>
    public string Waehrung { get; }
    /// <summary>
    /// Gets the bestell nr.
    /// </summary>
    public NormalizedString BestellNr { get; }
    /// <summary>
    /// Gets the rechnung nr.
    /// </summary>
    public NormalizedString RechnungNr { get; }
    /// <summary>
    /// Gets the externe bestell nr.
    /// </summary>
    public NormalizedString ExterneBestellNr { get; }
    /// <summary>
    /// Gets the kunden nr.
    /// </summary>
    public NormalizedString KundenNr { get; }
    /// <summary>
    /// Gets the payment bestell nr.
    /// </summary>
    public NormalizedString PaymentBestellNr { get; }
    /// <summary>
    /// Gets the mahngebühr.
    /// </summary>
    public decimal Mahngebühr { get; } // Mahngebühr nicht im Posten enthalten -> Einfach danach zuordnen!
    /// <summary>
    /// Gets the name.
    /// </summary>
    public Name Name { get; }
    /// <summary>
    /// Gets the shipping address name.
    /// </summary>
    public Name ShippingAddressName { get; }
    /// <summary>
    /// Gets the user id.
    /// </summary>
    public EbayUserId UserId { get; }
    /// <summary>
    /// Gets the zahlung id.
    /// </summary>
    public int ZahlungId => _offenerPosten.kZahlung;
    /// <summary>
    /// Gets the bestellung id.
    /// </summary>
    public int BestellungId => _offenerPosten.kBestellung;
    /// <summary>
    /// Gets the ebay item ids.
    /// </summary>
    public IReadOnlyCollection<string> EbayItemIds => _ebayItemIds;
    /// <summary>
    /// Gets the lieferscheinnummern.
    /// </summary>
    public IReadOnlyCollection<NormalizedString> Lieferscheinnummern => _lieferscheinnummern;
    /// <summary>
    /// Gets the tracking ids.
    /// </summary>
    public IReadOnlyCollection<NormalizedString> TrackingIds => _trackingIds;
    /// <summary>
    /// Gets the ebay checkout verwendungszweck.
    /// </summary>
    public IReadOnlyCollection<NormalizedString> EbayCheckoutVerwendungszweck => _ebayCheckoutVerwendungszweck;
    /// <summary>
    /// Gets the transaction id.
    /// </summary>
    public string TransactionId => _offenerPosten.cTransactionId;
    /// <summary>
    /// Gets the erstellt.
    /// </summary>
    public DateTime Erstellt => _offenerPosten.dDatum;
    /// <summary>
    /// Gets or sets the betrag offen.
    /// </summary>
    public decimal BetragOffen
    {
        // Backed by a double column, so reads and writes convert between decimal and double.
        get => (decimal)_offenerPosten.fBetragOffen;
        set => _offenerPosten.fBetragOffen = (double)value;
    }

    /// <summary>
    /// Gets the skontobetrag.
    /// </summary>
    public decimal Skontobetrag => (decimal)_offenerPosten.fBetragSkonto;

    /// <summary>
    /// Gets or sets the zahlungsbetrag.
    /// </summary>
    public decimal Zahlungsbetrag
    {
        // Rounded to cents away from zero on every read, so comparisons with transaction amounts
        // ignore fractions below a cent; the setter stores the value as given.
        get => Math.Round((decimal)_offenerPosten.fBetrag, 2, MidpointRounding.AwayFromZero);
        set => _offenerPosten.fBetrag = (double)value;
    }

    /// <summary>
    /// Returns the string representation.
    /// </summary>
    public override string ToString()
    {
        return BestellungId.ToString();
    }

    /// <summary>
    /// Tries to apply zahlung.
    /// </summary>
    public bool TryApplyZahlung(IOffenerUmsatz umsatz, Action<IVorgangsZahlungModel> zahlungSetupAction, ILogger logger, IZahlungFactory zahlungFactory, out decimal betrag)
    {
        // A zero amount means the payment has already been assigned, so nothing is applied again.
        betrag = Zahlungsbetrag;
        if (betrag == 0.0m)
        {
            return false;
        }

        // An existing payment is only linked when the transaction amount equals it exactly, after
        // the cent rounding of the getter; no partial assignment is made.
        if (Zahlungsbetrag != umsatz.Betrag)
        {
            logger.Information(ZahlungResources.OffenerPostenAuftragZahlung_TryApplyZahlung____Fehlerhafte_Daten_bei_Umsatzzuweisung_auf_bestehende_Zahlung_);
            betrag = 0.0m;
            return false;
        }

        logger.Information(ZahlungResources.OffenerPostenAuftragZahlung_TryApplyZahlung____Zuweisung_anwenden_auf_bestehende_Zahlung);

        // Both amounts are cleared before the factory call, so WeiseZahlungZu and any later
        // matching see this payment as used up.
        BetragOffen = 0.0m;
        Zahlungsbetrag = 0.0m;

        // Materialised so that the same payment objects that got the setup action are the ones
        // passed on to be saved.
        var zahlungen = zahlungFactory.WeiseZahlungZu(this, umsatz).ToList();
        foreach (var zahlung in zahlungen)
        {
            zahlungSetupAction(zahlung);
        }

        // The result of the save is not checked, so this method returns true even when saving
        // fails.
        this.GetDependencyResolver()
            .GetInstance<IZahlungenActionService>()
            .CreateNewZahlungUnsynchronised(zahlungen, false, false, null);

        // link an existing entry in tzahlungsabgleichausgang to the Umsatz
        if (umsatz.Betrag < 0.0m)
        {
            // Only the first outgoing reconciliation entry for this payment id is relinked to the
            // transaction; if none exists, nothing is linked.
            var zahlungsabgleichUmsatzAusgang = cylatroZahlungsabgleichausgangList.FindByZahlungAusgang(ZahlungId).FirstOrDefault();
            if (zahlungsabgleichUmsatzAusgang is not null)
            {
                zahlungsabgleichUmsatzAusgang.kZahlungsabgleichUmsatzAusgang = umsatz.Id;
                zahlungsabgleichUmsatzAusgang.Save();
            }
        }

        return true;
    }
}
