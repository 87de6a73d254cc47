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
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;
/// <summary>
/// Represents an offener Posten/open posten for orders.
/// </summary>
[DebuggerDisplay("Bestellung = {BestellungId}, BestellNr = {BestellNr.Text}, Betrag = {BetragOffen}")]
internal sealed class OffenerPostenAuftrag : IOffenerPosten
{
    /// <summary>
    /// Gibt die Gutschriftsnummern des Postens zurück. Auftrags/Bestellposten haben keine Gutschriften
    /// </summary>
    public IReadOnlyCollection<NormalizedString> GutschriftNr => [];

    private readonly cylatroVoffenerpostenauftrag _offenerPosten;
    private readonly List<string> _ebayItemIds;
    private readonly List<NormalizedString> _lieferscheinnummern;
    private readonly List<NormalizedString> _trackingIds;
    private readonly List<NormalizedString> _ebayCheckoutVerwendungszweck;

    public OffenerPostenAuftrag(IEnumerable<cylatroVoffenerpostenauftrag> groupedPosten, IPostenScoringService postenScoringService)
    {
        // The grouped rows are read twice below, so they are materialised once; an empty group
        // makes First throw.
        var posten = groupedPosten.ToList();
        // Header fields (ids, names, currency, amounts) come from the first row only; the rows of
        // a group are taken to share them.
        _offenerPosten = posten.First();

        UserId = new EbayUserId(_offenerPosten.cEbayBuyerUserId);
        BestellNr = new NormalizedString(_offenerPosten.cBestellNr);
        ExterneBestellNr = new NormalizedString(_offenerPosten.cExterneBestellNr);
        PaymentBestellNr = new NormalizedString(_offenerPosten.cPaymentBestellNr);
        KundenNr = new NormalizedString(_offenerPosten.cKundenNr);

        // eBay item ids keep duplicates and untrimmed values, unlike the lists built with
        // Normalize.
        _ebayItemIds = posten
                       .Select(posten => posten.cItemID)
                       .Where(item => !string.IsNullOrWhiteSpace(item))
                       .ToList();
        _lieferscheinnummern = Normalize(posten.Select(posten => posten.cLieferscheinNr));
        _trackingIds = Normalize(posten.Select(posten => posten.cTrackingID));
        _ebayCheckoutVerwendungszweck = Normalize(posten.Select(posten => posten.cEbayCheckoutVerwendungszweck));

        // Upper-cased so that currency codes compare regardless of case; a missing currency
        // becomes an empty string.
        Waehrung = (_offenerPosten.cWaehrungIso ?? string.Empty).ToUpperInvariant();

        // Company, surname and first name are joined with spaces even when some are empty, so the
        // Name type receives the blanks.
        Name = new Name($"{_offenerPosten.cRechnungsadresseFirma} {_offenerPosten.cRechnungsadresseName} {_offenerPosten.cRechnungsadresseVorname}", postenScoringService.Schwellenwert);
        ShippingAddressName = new Name($"{_offenerPosten.cLieferadresseFirma} {_offenerPosten.cLieferadresseName} {_offenerPosten.cLieferadresseVorname}", postenScoringService.Schwellenwert);
    }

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
    /// Gets the waehrung.
    /// </summary>
    public string Waehrung { get; }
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
    /// Gets the erstellt.
    /// </summary>
    public DateTime Erstellt => _offenerPosten.dErstellt;
    /// <summary>
    /// Gets or sets the betrag offen.
    /// </summary>
    public decimal BetragOffen
    {
        // The row stores a double, so every read and write goes through a decimal conversion and
        // may carry binary rounding noise.
        get => (decimal)_offenerPosten.fWertOffen;
        set => _offenerPosten.fWertOffen = (double)value;
    }

    /// <summary>
    /// Gets the skontobetrag.
    /// </summary>
    public decimal Skontobetrag => (decimal)_offenerPosten.fSkontoBetrag;
    /// <summary>
    /// Gets the mahngebühr.
    /// </summary>
    public decimal Mahngebühr => (decimal)_offenerPosten.fMahngebuehr;
    /// <summary>
    /// Trim runs before Distinct, so values differing only in surrounding whitespace produce a
    /// single entry.
    /// </summary>
    public static List<NormalizedString> Normalize(IEnumerable<string> items)
    {
        return items.Where(item => !string.IsNullOrWhiteSpace(item))
                    .Select(item => item.Trim())
                    .Distinct()
                    .Select(item => new NormalizedString(item))
                    .ToList();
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
        // The dunning fee is added to the open balance, so the fallback candidate can cover the
        // balance plus the fee.
        var offenerBetrag = BetragOffen + Mahngebühr;
        // Candidates are the amounts from GetBeträge that fit into the transaction's open amount,
        // plus the smaller of the order's total open amount and the transaction's open amount.
        // After rounding to cents the one with the largest absolute value wins, e.g. open 100.00
        // and fee 5.00 against a transaction of 80.00 gives 80.00.
        betrag = this.GetBeträge().Where(value => value <= umsatz.BetragOffen)
                             .Concat(Math.Min(offenerBetrag, umsatz.BetragOffen).Yield())
                             .Select(value => Math.Round(value, 2, MidpointRounding.AwayFromZero))
                             .MaxBy(Math.Abs);

        // A zero amount creates no payment and only logs the state of this entry.
        if (betrag == 0.0m)
        {
            logger.Debug(ZahlungResources.OffenerPostenAuftrag_TryApplyZahlung____Problem__Der_Zuweisungsbetrag_ist_0_0);
            logger.Debug(this.GetLogString());

            return false;
        }

        logger.Information(string.Format(ZahlungResources.OffenerPostenAuftrag_TryApplyZahlung____Zuweisung_anwenden_mit_Betrag___0_C2_, betrag));

        // The sign picks the direction: a negative amount becomes an outgoing payment, anything
        // else an incoming one.
        var zahlung = betrag < 0.0m ? zahlungFactory.CreateZahlungenZahlungsausgang(this, umsatz, betrag) :
                                      zahlungFactory.CreateZahlungenZahlungseingang(this, umsatz, betrag, false);

        // On a failed creation or save, betrag is reset to 0 so the caller sees nothing was
        // assigned.
        if (zahlung is null)
        {
            betrag = 0.0m;
            return false;
        }

        // The caller's setup runs before the payment is saved, so its changes go into the stored
        // record.
        zahlungSetupAction(zahlung);

        var comment = cylatroOptionsList.GetFromDbBoolNumeric(cylatroOptionsList.Keys.cylatro_zahlungsabgleich_zahlungsmethodenkommentar_hinzufuegen, false);
        // The open balance passed here is the value before this payment is deducted.
        var setZahlungSuccess = this.GetDependencyResolver()
            .GetInstance<IZahlungenActionService>()
            .CreateNewZahlungSynchronised(zahlung, new VerkaufAuftragKey(BestellungId), BetragOffen, comment, true, null)
            .Success;
        if (!setZahlungSuccess)
        {
            betrag = 0.0m;
            return false;
        }

        // The open balance is reduced only after a successful save, so a failed attempt leaves it
        // unchanged.
        BetragOffen -= betrag;

        return true;
    }
}
