namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelbildPlattform.
    /// </summary>
    public class jallaZabildplattformList : cylatroObjectList<jallaZabildplattform>
    {
        /// <summary>Alle Bilder aller Artikel auf allen Plattformen.</summary>
        public static jallaZabildplattformList FindAll()
        {
            return CreateAndFill<jallaZabildplattformList>("SELECT * FROM dbo.tArtikelbildPlattform", true);
        }

        /// <summary>Die Bilder des Artikels auf allen Plattformen und für alle Shops.</summary>
        public static jallaZabildplattformList FindByArtikel(int kArtikel)
        {
            return CreateAndFill<jallaZabildplattformList>("SELECT * FROM dbo.tArtikelbildPlattform WHERE kArtikel = @kArtikel ORDER BY nNr", true,
                new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>
        /// Die Bilder des Artikels auf der Plattform für einen Shop oder ein Konto der Plattform (kShop; beim eBay-Angebot das
        /// eBay-Konto), nach ihrer Stelle.
        /// </summary>
        public static jallaZabildplattformList FindByParams(int kArtikel, cylatroPlattform.PlattformTyp ePlattform, int kShop)
        {
            return CreateAndFill<jallaZabildplattformList>("SELECT * FROM dbo.tArtikelbildPlattform WHERE kArtikel = @kArtikel AND kPlattform = @kPlattform AND kShop = @kShop ORDER BY nNr",
                true, new pelriTix("@kArtikel", kArtikel), new pelriTix("@kPlattform", (int)ePlattform), new pelriTix("@kShop", kShop));
        }
    }
}
