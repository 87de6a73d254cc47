namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.ErweiterteSuche
{
    /// <summary>
    /// A setting of the article management's property filter.
    /// </summary>
    public enum EigenschaftFilterSettings
    {
        /// <summary>The translation filter is left out of the search by EAN and by manufacturer.</summary>
        EanHerstellerFilterIgnorieren
    }
}
