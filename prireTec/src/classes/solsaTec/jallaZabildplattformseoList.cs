namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelbildPlattformSeo.
    /// </summary>
    public class jallaZabildplattformseoList : cylatroObjectList<jallaZabildplattformseo>
    {
        /// <summary>Die Alternativtexte des Artikelbilds in allen Sprachen.</summary>
        public static jallaZabildplattformseoList FindByArtikelbildPlattform(int kArtikelbildPlattform)
        {
            return CreateAndFill<jallaZabildplattformseoList>("SELECT * FROM dbo.tArtikelbildPlattformSeo WHERE kArtikelbildPlattform = @kArtikelbildPlattform", true,
                new pelriTix("@kArtikelbildPlattform", kArtikelbildPlattform));
        }
    }
}
