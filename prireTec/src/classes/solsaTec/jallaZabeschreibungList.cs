namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelBeschreibung.
    /// </summary>
    public class jallaZabeschreibungList : cylatroObjectList<jallaZabeschreibung>
    {
        /// <summary>Die Texte des Artikels in allen Sprachen, auf allen Plattformen und für alle Shops.</summary>
        public static jallaZabeschreibungList FindByArtikel(int kArtikel)
        {
            return CreateAndFill<jallaZabeschreibungList>("SELECT * FROM dbo.tArtikelBeschreibung WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
        }
    }
}
