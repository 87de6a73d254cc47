namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure
{
    /// <summary>
    /// Die Quelle der Repositories eines Artikels, die ein <see cref="prireTec.classes.Models.Artikeldetails.Artikel"/>
    /// mitbekommt (hier, weil der Artikel im alten Kern liegt). Keiner der Aufrufer im Build ruft ein Mitglied.
    /// </summary>
    public class ArtikelRepositoryFactory
    {
    }
}
