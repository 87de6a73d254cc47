/*
 * Per-language texts of a customer print text, keyed by print-text number and language number,
 * with one text per document type: offer, order, credit note, delivery note and invoice.
 */
namespace melveFen.Classes.Einstellungen.KundenDrucktexte.Models;

internal interface IKundenDrucktextSprache
{
    int InterneKundenDrucktextNummer { get; set; }
    
    int InterneSprachenNummer { get; set; }

    string Angebotstext { get; set; }

    string Auftragstext { get; set; }

    string Gutschrifttext { get; set; }

    string Lieferscheintext { get; set; }

    string Rechnungstext { get; set; }

}
