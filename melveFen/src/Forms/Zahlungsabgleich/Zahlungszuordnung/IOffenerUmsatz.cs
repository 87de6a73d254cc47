using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

/// <summary>
/// A transaction that the matching still has an open amount of, with the document numbers read from its purpose text.
/// </summary>
internal interface IOffenerUmsatz : IZahlungsabgleichUmsatz
{
    /// <summary>The amount not yet assigned to a document.</summary>
    decimal BetragOffen { get; set; }

    /// <summary>The purpose text, as the rules compare it with document numbers.</summary>
    NormalizedString NormalisierterVerwendungszweck { get; }

    /// <summary>Order numbers found in the purpose text between the order number range's prefix and suffix.</summary>
    IReadOnlyCollection<string> Auftraege { get; }

    /// <summary>Invoice numbers found in the purpose text between the invoice number range's prefix and suffix.</summary>
    IReadOnlyCollection<string> Rechnungen { get; }

    /// <summary>Credit note numbers found in the purpose text between the credit note number range's prefix and suffix.</summary>
    IReadOnlyCollection<string> Gutschriften { get; }

    /// <summary>Words that follow an order keyword in the purpose text: numbers the payer may have meant for an order.</summary>
    IReadOnlyCollection<string> MoeglicheAuftraege { get; }

    /// <summary>Words that follow an invoice keyword in the purpose text: numbers the payer may have meant for an invoice.</summary>
    IReadOnlyCollection<string> MoeglicheRechnungen { get; }

    /// <summary>Words that follow a credit note keyword in the purpose text: numbers the payer may have meant for a credit note.</summary>
    IReadOnlyCollection<string> MoeglicheGutschriften { get; }

    /// <summary>The account the transaction was fetched from; none where the caller did not name it.</summary>
    IZahlungsabgleichZahlungseingangKonto ZahlungsabgleichKonto { get; }

    /// <summary>Takes the amount assigned to a document off the open amount.</summary>
    void ApplyZahlung(decimal betrag);
}
