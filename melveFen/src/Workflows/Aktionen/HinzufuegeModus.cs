using System.ComponentModel;

namespace melveFen.Workflows.Aktionen;

/// <summary>
/// What the billing action <see cref="DraderioAktionAbrechnungsPosition"/> adds to the billing: a free position, or an article
/// of the article list. No file gives their numbers or texts: chosen, 0 stays "none chosen" (the action is then not valid).
/// </summary>
public enum HinzufuegeModus
{
    [Description("Freiposition")]
    Freiposition = 1,

    [Description("Artikel aus der Artikelliste")]
    AusArtikelliste = 2
}
