/*
 * Adapts one existing payment on an incoming invoice, read from a database view row, to the
 * open-item interfaces used in payment matching. Only the first of the grouped rows is kept.
 * Document number and currency come from that row, while names, order numbers and list-valued
 * matching fields stay empty. TryApplyZahlung accepts a bank transaction only when its amount
 * equals the payment amount exactly. It then zeroes the payment, creates the payment models the
 * factory returns and, for negative transactions, links the matching outgoing reconciliation
 * record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;
using prireTec.classes;
using solsaTec = prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

internal sealed class OffenerPostenEingangsrechnungZahlung : IOffenerPostenEingangsrechnung, IOffenerPostenZahlung
{
    /// <summary>
    /// The single backing row. Zahlungsbetrag reads and writes its fBetrag directly, so changes
    /// through that property alter this row.
    /// </summary>
    private readonly solsaTec.Zahlungsabgleich.cylatroVoffenerposteneingangsrechnungzahlung _offenerPosten;

    public OffenerPostenEingangsrechnungZahlung(IEnumerable<solsaTec.Zahlungsabgleich.cylatroVoffenerposteneingangsrechnungzahlung> groupedPosten, IPostenScoringService postenScoringService)
    {
        // First throws on an empty group, so at least one row is required, and any further rows in
        // the group are ignored.
        var list = groupedPosten.ToList();
        _offenerPosten = list.First();

        FremdbelegNr = new NormalizedString(_offenerPosten.cFremdbelegnummer);
        // A null currency code becomes an empty string, and the rest is upper-cased so that eur
        // and EUR end up equal.
        Waehrung = (_offenerPosten.cStandardWaehrungISO ?? string.Empty).ToUpperInvariant();

        // Both names are built from empty text, so name scoring has nothing to match for this
        // posten; only the threshold comes from the scoring service.
        Name = new Name(string.Empty, postenScoringService.Schwellenwert);
        ShippingAddressName = new Name(string.Empty, postenScoringService.Schwellenwert);
    }

    public NormalizedString PaymentBestellNr { get; } = NormalizedString.Empty;

    public NormalizedString FremdbelegNr { get; }

    public int BestellungId { get; }

    public NormalizedString BestellNr { get; }

    public NormalizedString RechnungNr { get; }

    public NormalizedString ExterneBestellNr { get; }

    public EbayUserId UserId { get; } = new EbayUserId(string.Empty);

    public IReadOnlyCollection<string> EbayItemIds { get; } = Array.Empty<string>();

    public IReadOnlyCollection<NormalizedString> GutschriftNr { get; } = Array.Empty<NormalizedString>();

    public IReadOnlyCollection<NormalizedString> Lieferscheinnummern { get; } = Array.Empty<NormalizedString>();

    public IReadOnlyCollection<NormalizedString> TrackingIds { get; } = Array.Empty<NormalizedString>();

    public IReadOnlyCollection<NormalizedString> EbayCheckoutVerwendungszweck { get; } = Array.Empty<NormalizedString>();

    public NormalizedString KundenNr { get; }

    public decimal BetragOffen { get; set; }

    public decimal Skontobetrag { get; }

    public decimal Mahngebühr { get; }

    public string Waehrung { get; }

    public Name Name { get; }

    public Name ShippingAddressName { get; }

    public int ZahlungId => _offenerPosten.kZahlung;

    public int EingangsrechnungId => _offenerPosten.kEingangsrechnung;

    /// <summary>
    /// Rounds to two decimals away from zero on both read and write, so setting 12.345m stores
    /// 12.35 in the row as a double.
    /// </summary>
    public decimal Zahlungsbetrag
    {
        get => Math.Round((decimal)_offenerPosten.fBetrag, 2, MidpointRounding.AwayFromZero);
        set => _offenerPosten.fBetrag = (double)Math.Round(value, 2, MidpointRounding.AwayFromZero);
    }

    public DateTime Erstellt => _offenerPosten.dDatum;

    public string TransactionId => _offenerPosten.cTransactionId;

    public override string ToString()
    {
        return $"kEingangsrechnung({EingangsrechnungId}), kZahlung({ZahlungId})";
    }

    public bool TryApplyZahlung(IOffenerUmsatz umsatz, Action<IVorgangsZahlungModel> zahlungSetupAction, ILogger logger, IZahlungFactory zahlungFactory, out decimal betrag)
    {
        // The out value is taken before any check, so a caller still sees the payment amount when
        // the mismatch check below returns false.
        betrag = Zahlungsbetrag;

        if (betrag == 0m)
        {
            return false;
        }

        // Requires an exact match with the transaction amount: a payment of 50.00 against a
        // transaction of 49.99 is rejected, with no partial assignment.
        if (Zahlungsbetrag != umsatz.Betrag)
        {
            logger.Information(ZahlungResources.OffenerPostenEingangsrechnungZahlung_TryApplyZahlung____Fehlerhafte_Daten_bei_Umsatzzuweisung_auf_bestehende_Zahlung_);

            return false;
        }

        logger.Information(ZahlungResources.OffenerPostenEingangsrechnungZahlung_TryApplyZahlung____Zuweisung_anwenden_auf_bestehende_Zahlung);

        // Both amounts are zeroed before the factory call, so the factory receives this posten
        // with nothing left open or paid.
        BetragOffen = 0m;
        Zahlungsbetrag = 0m;

        var zahlungModelCandidates = zahlungFactory.WeiseZahlungZu(this, umsatz).ToList();

        // Each candidate gets the caller's setup before all of them are created together in a
        // single unsynchronised call.
        foreach (var candidate in zahlungModelCandidates)
        {
            zahlungSetupAction(candidate);
        }

        this.GetDependencyResolver()
            .GetInstance<IZahlungenActionService>()
            .CreateNewZahlungUnsynchronised(zahlungModelCandidates, false, false);

        // Only for negative transactions, the first outgoing reconciliation record found for this
        // payment id is pointed at the transaction id and saved. If none exists, this step is
        // skipped and the method still returns true.
        if (umsatz.Betrag < 0 && solsaTec.cylatroZahlungsabgleichausgangList.FindByZahlungAusgang(ZahlungId).FirstOrDefault() is { } kontoumsatzAusgang)
        {
            kontoumsatzAusgang.kZahlungsabgleichUmsatzAusgang = umsatz.Id;
            kontoumsatzAusgang.Save();
        }

        return true;
    }
}
