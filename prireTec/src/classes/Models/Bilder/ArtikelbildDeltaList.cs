namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Die Bilder von Artikeln auf den Plattformen (tArtikelbildPlattform).
    /// </summary>
    public class ArtikelbildDeltaList : cylatroObjectList<ArtikelbildDelta>
    {
        /// <summary>Die Bilder des Artikels auf der Plattform und dem Shop, in ihrer Reihenfolge.</summary>
        public static ArtikelbildDeltaList GetByArtikelPlattformShop(int kArtikel, solsaTec.cylatroPlattform.PlattformTyp ePlattform, int kShop)
        {
            var lBilder = new ArtikelbildDeltaList();
            lBilder.fillListFromDB("SELECT * FROM tArtikelbildPlattform WHERE kArtikel = @kArtikel AND kPlattform = @kPlattform AND kShop = @kShop ORDER BY kArtikelbildPlattform", true,
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kPlattform", (int)ePlattform), new pelriTix("@kShop", kShop));
            return lBilder;
        }

        /// <summary>Die Bilder des Artikels auf allen Plattformen, in ihrer Reihenfolge.</summary>
        public static ArtikelbildDeltaList GetByArtikel(int kArtikel)
        {
            var lBilder = new ArtikelbildDeltaList();
            lBilder.fillListFromDB("SELECT * FROM tArtikelbildPlattform WHERE kArtikel = @kArtikel ORDER BY kArtikelbildPlattform", true,
                new pelriTix("@kArtikel", kArtikel));
            return lBilder;
        }

        /// <summary>Entfernt alle Bilder des Artikels von allen Plattformen.</summary>
        public static void DeleteByArtikel(int kArtikel)
        {
            DB.executeCommandSQL("DELETE FROM tArtikelbildPlattform WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel));
        }
    }
}
