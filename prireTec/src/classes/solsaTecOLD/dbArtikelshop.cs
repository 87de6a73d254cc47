namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tArtikelShop: ein Artikel in einem Shop.
    /// </summary>
    public class dbArtikelshop : cylatroObject
    {
        public dbArtikelshop()
            : base("tArtikelShop", "kArtikel", "kShop")
        {
        }

        /// <summary>Merkt den Artikel in allen seinen Shops zum Abgleich vor (cInet = 'Y').</summary>
        public void updateAll(int kArtikel)
        {
            DB.executeCommandSQL("UPDATE tArtikelShop SET cInet = 'Y' WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel));
        }
    }
}
