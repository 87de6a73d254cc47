/*
 * Adapts an open customer invoice, read as one or more grouped database view rows, to the
 * open-item interface used in payment matching. Scalar values such as numbers, currency, names and
 * amounts come from the first row. Credit-note numbers, eBay item ids, delivery note numbers,
 * tracking ids and checkout references are gathered across all rows. Order-related fields are
 * filled only when the invoice has an order. TryApplyZahlung picks the amount to assign, builds an
 * incoming or outgoing payment model through the factory, creates it synchronised against the
 * order and lowers the open amount on the row.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;
using prireTec.classes;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using solsaTec = prireTec.classes.solsaTec;

/// <summary>
/// The debugger shows invoice id, invoice number text and open amount.
/// </summary>
[DebuggerDisplay("Rechnung = {RechnungId}, RechnungNr = {RechnungNr.Text}, Betrag = {BetragOffen}")]
internal sealed class OffenerPostenRechnung : IOffenerPostenRechnung
{
    /// <summary>
    /// First row of the group. BetragOffen reads and writes its fWertOffen, so settling a payment
    /// changes this row.
    /// </summary>
    private readonly solsaTec.Zahlungsabgleich.cylatroVoffenerpostenrechnung _offenerPosten;
    private readonly List<NormalizedString> _ebayCheckoutVerwendungszweck;
    private readonly List<NormalizedString> _gutschriftIds;
    private readonly List<string> _ebayItemIds;
    private readonly List<NormalizedString> _trackingIds;
    private readonly List<NormalizedString> _lieferscheinnummern;

    public OffenerPostenRechnung(IEnumerable<solsaTec.Zahlungsabgleich.cylatroVoffenerpostenrechnung> groupedPosten, IPostenScoringService postenScoringService)
    {
        var list = groupedPosten.ToList();
        // First throws on an empty group, so at least one row is required.
        _offenerPosten = list.First();

        RechnungNr = new NormalizedString(_offenerPosten.cRechnungsnr);
        KundenNr = new NormalizedString(_offenerPosten.cKundenNr);

        // Credit-note numbers use the Normalize of OffenerPostenAuftrag, while the checkout
        // references use the Normalize defined in this class.
        _gutschriftIds = OffenerPostenAuftrag.Normalize(list.Select(posten => posten.cGutschriftNr));
        _ebayCheckoutVerwendungszweck = Normalize(list.Select(posten => posten.cEbayCheckoutVerwendungszweck));

        Waehrung = (_offenerPosten.cWaehrungIso ?? string.Empty).ToUpperInvariant();
        // Company, last name and first name are joined with single spaces, so a missing part
        // leaves extra spaces in the text handed to Name.
        Name = new Name(_offenerPosten.cRechnungsadresseFirma + " " + _offenerPosten.cRechnungsadresseName + " " + _offenerPosten.cRechnungsadresseVorname, postenScoringService.Schwellenwert);
        ShippingAddressName = new Name(_offenerPosten.cLieferadresseFirma + " " + _offenerPosten.cLieferadresseName + " " + _offenerPosten.cLieferadresseVorname, postenScoringService.Schwellenwert);

        // A positive kAuftrag means the invoice has an order. Otherwise every order-based field
        // and list is empty, and BestellungId returns that non-positive value.
        if (_offenerPosten.kAuftrag > 0)
        {
            BestellNr = new NormalizedString(_offenerPosten.cBestellNr);
            ExterneBestellNr = new NormalizedString(_offenerPosten.cExterneBestellNr);
            PaymentBestellNr = new NormalizedString(_offenerPosten.cPaymentBestellNr);
            UserId = new EbayUserId(_offenerPosten.cEbayBuyerUserId);
            // Item ids drop blank entries but, unlike the other lists, are neither trimmed nor
            // de-duplicated.
            _ebayItemIds = list.Select(posten => posten.cEbayItemID)
                               .Where(item => !string.IsNullOrWhiteSpace(item))
                               .ToList();
            _lieferscheinnummern = OffenerPostenAuftrag.Normalize(list.Select(posten => posten.cLieferscheinnummer));
            _trackingIds = OffenerPostenAuftrag.Normalize(list.Select(posten => posten.cTrackingID));
        }
        else
        {
            BestellNr = NormalizedString.Empty;
            ExterneBestellNr = NormalizedString.Empty;
            PaymentBestellNr = NormalizedString.Empty;
            UserId = new EbayUserId(string.Empty);
            _ebayItemIds = [];
            _lieferscheinnummern = [];
            _trackingIds = [];
        }
    }

    public EbayUserId UserId { get; } = new EbayUserId(string.Empty);

    public NormalizedString BestellNr { get; }

    public NormalizedString RechnungNr { get; }

    public NormalizedString ExterneBestellNr { get; }

    public NormalizedString KundenNr { get; }

    public NormalizedString PaymentBestellNr { get; }

    public string Waehrung { get; }

    public Name Name { get; }

    public Name ShippingAddressName { get; }

    public int RechnungId => _offenerPosten.kRechnung;

    public int BestellungId => _offenerPosten.kAuftrag;

    public IReadOnlyCollection<string> EbayItemIds => _ebayItemIds;

    public IReadOnlyCollection<NormalizedString> Lieferscheinnummern => _lieferscheinnummern;

    public IReadOnlyCollection<NormalizedString> TrackingIds => _trackingIds;

    public IReadOnlyCollection<NormalizedString> EbayCheckoutVerwendungszweck => _ebayCheckoutVerwendungszweck;

    public IReadOnlyCollection<NormalizedString> GutschriftNr => _gutschriftIds;

    public DateTime Erstellt => _offenerPosten.dErstellt;

    public decimal BetragOffen
    {
        get => (decimal)_offenerPosten.fWertOffen;
        set => _offenerPosten.fWertOffen = (double)value;
    }

    public decimal Skontobetrag => (decimal)_offenerPosten.fSkontoBetrag;

    public decimal Mahngebühr => (decimal)_offenerPosten.fMahngebuehr;

    /// <summary>
    /// Trim runs before Distinct, so values that differ only in surrounding spaces are kept
    /// once.
    /// </summary>
    public static List<NormalizedString> Normalize(IEnumerable<string> items)
    {
        // Distinct uses the default string comparison, so values that differ only in case stay
        // separate.
        return items.Where(item => !string.IsNullOrWhiteSpace(item))
                    .Select(item => item.Trim())
                    .Distinct()
                    .Select(item => new NormalizedString(item))
                    .ToList();
    }

    public override string ToString()
    {
        return $"Rechnung({RechnungId})";
    }

    public bool TryApplyZahlung(IOffenerUmsatz umsatz, Action<IVorgangsZahlungModel> zahlungSetupAction, ILogger logger, IZahlungFactory zahlungFactory, out decimal betrag)
    {
        // The dunning fee is added to the open amount, so an invoice with 100 open and a fee of 5
        // can absorb up to 105.
        var offenerBetrag = BetragOffen + Mahngebühr;
        var umsatzBetrag = umsatz.BetragOffen;
        // Candidates are the GetBeträge amounts not above the transaction's open amount, plus the
        // smaller of the invoice and transaction amounts; that appended value keeps the sequence
        // non-empty for MaxBy. Each candidate is rounded to two decimals, and the largest
        // magnitude wins. With 105 open on the invoice and 80 on the transaction, the appended
        // candidate is 80, and a listed value wins only if its magnitude exceeds 80.
        var absoluteBetrag = this.GetBeträge()
                                 .Where(value => value <= umsatzBetrag)
                                 .Concat((Math.Min(offenerBetrag, umsatzBetrag)).Yield())
                                 .Select(value => Math.Round(value, 2, MidpointRounding.AwayFromZero))
                                 .MaxBy(Math.Abs);

        betrag = absoluteBetrag;

        if (betrag == 0m)
        {
            logger.Debug(ZahlungResources.OffenerPostenRechnung_TryApplyZahlung____Problem__Der_Zuweisungsbetrag_ist_0_0);
            logger.Debug(this.GetLogString());

            return false;
        }

        logger.Information(string.Format(ZahlungResources.OffenerPostenRechnung_TryApplyZahlung____Zuweisung_anwenden_mit_Betrag___0_C2_, betrag));

        // The sign of the chosen amount decides between an outgoing and an incoming payment model.
        var zahlungModel = betrag < 0m ? zahlungFactory.CreateZahlungenZahlungsausgangRechnung(this, umsatz, betrag)
                                        : zahlungFactory.CreateZahlungenZahlungseingangRechnung(this, umsatz, betrag, false);

        // A missing model, like a failed creation further down, resets the out amount to zero, so
        // every false result reports zero.
        if (zahlungModel is null)
        {
            betrag = 0m;

            return false;
        }

        zahlungSetupAction(zahlungModel);

        // Read from the options table, with false as the default, and passed on as the useSyncId
        // argument.
        var useSyncId = solsaTec.cylatroOptionsList.GetFromDbBoolNumeric(solsaTec.cylatroOptionsList.Keys.cylatroZahlungsabgleichEigenesFremdbelegnrIDPerEinstellungFestlegen, false);

        // Creation receives the order key built from BestellungId and the open amount as it was
        // before this assignment is subtracted.
        if (!this.GetDependencyResolver()
                 .GetInstance<IZahlungenActionService>()
                 .CreateNewZahlungSynchronised(zahlungModel, new VerkaufAuftragKey(BestellungId), BetragOffen, useSyncId, true)
                 .Success)
        {
            betrag = 0m;

            return false;
        }

        // The open amount is lowered only after successful creation, which writes back to the row:
        // 100 open minus 80 assigned leaves 20.
        BetragOffen -= betrag;

        return true;
    }
}
