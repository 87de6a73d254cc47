namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tXSell.
    /// </summary>
    public class cylatroXsellList : cylatroObjectList<cylatroXsell>
    {
        /// <summary>Alle Cross-Selling-Artikel aller Artikel.</summary>
        public static cylatroXsellList FindAll()
        {
            var lXSells = new cylatroXsellList();
            lXSells.fillListFromDB("SELECT * FROM tXSell", true);
            return lXSells;
        }

        /// <summary>Die Cross-Selling-Artikel des Artikels.</summary>
        public static cylatroXsellList FindByArtikel(int kArtikel)
        {
            var lXSells = new cylatroXsellList();
            lXSells.fillListFromDB("SELECT * FROM tXSell WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
            return lXSells;
        }
    }
}
