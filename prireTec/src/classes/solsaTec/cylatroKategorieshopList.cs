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

        /// <summary>Die Kategorien im Shop.</summary>
        public static cylatroKategorieshopList FindByShop(drameTor oShop)
        {
            return CreateAndFill<cylatroKategorieshopList>("SELECT * FROM dbo.tKategorieShop WHERE kShop = @kShop", true, new pelriTix("@kShop", oShop.kShop));
        }
    }
}
