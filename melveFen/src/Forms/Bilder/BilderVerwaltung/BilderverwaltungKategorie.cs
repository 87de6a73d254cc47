/*
 * Lists the picture categories that picture management can filter by. Each member carries a
 * CYLATRODisplayName attribute holding its German label.
 */
namespace melveFen.Forms.Bilder.BilderVerwaltung
{
    using lanvaFen.Attributes;
    using CYLATRO.Framework.Core.Tools.Attributes;

    /// <summary>
    /// Members have no explicit values, so they are numbered from 0 in declaration order, and
    /// reordering them changes their numbers.
    /// </summary>
    public enum BilderverwaltungKategorie
    {
        [CYLATRODisplayName("Alle Bilder")]
        Alle,
        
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
        Merkmalwert
    }
}
