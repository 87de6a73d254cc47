namespace melveFen.Classes.Einstellungen.Kundengruppen.Models;

/// <summary>
/// The name of a customer group in one language in use (tKundenGruppeSprache: kKundenGruppe, kSprache, cName).
/// </summary>
internal sealed class KundengruppeSprache : IKundengruppeSprache
{
    public KundengruppeSprache(int kKundenGruppe, int kSprache, string sprache, string bezeichnung)
    {
        InterneKundengruppennummer = kKundenGruppe;
        InterneSprachennummer = kSprache;
        Sprache = sprache;
        Bezeichnung = bezeichnung;
        Gespeichert = bezeichnung;
    }

    public string Bezeichnung { get; set; }

    public int InterneKundengruppennummer { get; set; }

    public int InterneSprachennummer { get; set; }

    public string Sprache { get; }

    /// <summary>The name as loaded or last saved.</summary>
    public string Gespeichert { get; set; }
}
