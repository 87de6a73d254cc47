namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelSichtbarkeit.
    /// </summary>
    public class jallaZasichtbarkeitList : cylatroObjectList<jallaZasichtbarkeit>
    {
        /// <summary>Die Unsichtbarkeiten des Artikels.</summary>
        public static jallaZasichtbarkeitList FindByArtikel(int kArtikel)
        {
            return CreateAndFill<jallaZasichtbarkeitList>("SELECT * FROM dbo.tArtikelSichtbarkeit WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
        }
    }
}
