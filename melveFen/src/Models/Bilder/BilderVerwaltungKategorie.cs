/*
 * Image-management categories, each tagged with a German display name through CYLATRODisplayName.
 */
using lanvaFen.Attributes;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.Bilder
{
    /// <summary>
    /// Alle comes first, so it holds the value 0 and is what an unset field of this type reads as.
    /// </summary>
    public enum BilderVerwaltungKategorie {
        [CYLATRODisplayName("Alle Bilder")]
        Alle,

        [CYLATRODisplayName("Zugeordnete Bilder")]
        Zugeordnet,

        [CYLATRODisplayName("Nicht zugeordnete Bilder")]
        NichtZugeordnet,

        [CYLATRODisplayName("Artikelbilder")]
        Artikel,

        [CYLATRODisplayName("Eigenschaftwertbilder")]
        Eigenschaftwert,

        [CYLATRODisplayName("Herstellerbilder")]
        Hersteller,

        [CYLATRODisplayName("Kategoriebilder")]
        Kategorie,

        [CYLATRODisplayName("Merkmalbilder")]
        Merkmal,

        [CYLATRODisplayName("Merkmalwertbilder")]
        Merkmalwert,
    }
}
