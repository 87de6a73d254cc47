namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategorieShop.
    /// </summary>
    public class cylatroKategorieshopList : cylatroObjectList<cylatroKategorieshop>
    {
        /// <summary>Alle Zuordnungen von Kategorien zu Shops.</summary>
        public static cylatroKategorieshopList FindAll()
        {
            var lListe = new cylatroKategorieshopList();
            lListe.fillListFromDB("SELECT * FROM tKategorieShop", true);
            return lListe;
        }
    }
}
