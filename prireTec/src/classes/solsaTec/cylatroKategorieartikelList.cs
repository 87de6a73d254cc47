namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategorieArtikel.
    /// </summary>
    public class cylatroKategorieartikelList : cylatroObjectList<cylatroKategorieartikel>
    {
        /// <summary>Die Kategoriezuordnungen des Artikels.</summary>
        public static cylatroKategorieartikelList FindByArtikel(int kArtikel)
        {
            var lZuordnungen = new cylatroKategorieartikelList();
            lZuordnungen.fillListFromDB("SELECT * FROM tKategorieArtikel WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
            return lZuordnungen;
        }
    }
}
