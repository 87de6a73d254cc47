namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Die Bilder von Artikeln auf den Plattformen (tArtikelbildPlattform).
    /// </summary>
    public class ArtikelbildDeltaList : cylatroObjectList<ArtikelbildDelta>
    {
        /// <summary>Entfernt alle Bilder des Artikels von allen Plattformen.</summary>
        public static void DeleteByArtikel(int kArtikel)
        {
            DB.executeCommandSQL("DELETE FROM tArtikelbildPlattform WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel));
        }
    }
}
