namespace melveFen.Classes.Einstellungen.KundenDrucktexte.Models;

/// <summary>
/// The texts of one print text in one language in use (tKundenDrucktextSprache: kKundenDrucktext, kSprache and one
/// column a document kind).
/// </summary>
internal sealed class KundenDrucktextSprache : IKundenDrucktextSprache
{
    public int InterneKundenDrucktextNummer { get; set; }

    public int InterneSprachenNummer { get; set; }

    public string Angebotstext { get; set; } = "";

    public string Auftragstext { get; set; } = "";

    public string Gutschrifttext { get; set; } = "";

    public string Lieferscheintext { get; set; } = "";

    public string Rechnungstext { get; set; } = "";

    /// <summary>True when no document kind has a text in this language.</summary>
    public bool IstLeer => string.IsNullOrEmpty(Angebotstext) && string.IsNullOrEmpty(Auftragstext) && string.IsNullOrEmpty(Gutschrifttext)
        && string.IsNullOrEmpty(Lieferscheintext) && string.IsNullOrEmpty(Rechnungstext);
}
