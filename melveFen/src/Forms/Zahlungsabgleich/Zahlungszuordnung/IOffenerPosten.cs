using System;
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

/// <summary>
/// An open item (order, invoice, incoming invoice or payment) that a transaction can be assigned to, with what the
/// rules compare.
/// </summary>
internal interface IOffenerPosten
{
    EbayUserId UserId { get; }

    NormalizedString BestellNr { get; }

    NormalizedString RechnungNr { get; }

    NormalizedString ExterneBestellNr { get; }

    NormalizedString KundenNr { get; }

    NormalizedString PaymentBestellNr { get; }

    string Waehrung { get; }

    Name Name { get; }

    Name ShippingAddressName { get; }

    int BestellungId { get; }

    IReadOnlyCollection<string> EbayItemIds { get; }

    IReadOnlyCollection<NormalizedString> Lieferscheinnummern { get; }

    IReadOnlyCollection<NormalizedString> TrackingIds { get; }

    IReadOnlyCollection<NormalizedString> EbayCheckoutVerwendungszweck { get; }

    IReadOnlyCollection<NormalizedString> GutschriftNr { get; }

    DateTime Erstellt { get; }

    decimal BetragOffen { get; set; }

    decimal Skontobetrag { get; }

    decimal Mahngebühr { get; }

    /// <summary>
    /// Books a payment of the transaction on this item; <paramref name="betrag"/> is what was booked.
    /// </summary>
    bool TryApplyZahlung(IOffenerUmsatz umsatz, Action<IVorgangsZahlungModel> zahlungSetupAction, ILogger logger, IZahlungFactory zahlungFactory, out decimal betrag);
}
