namespace prireTec.classes.solsaTec
{
    public partial class cylatroLiefartikel
    {
        /// <summary>
        /// Die Dropshipping-Lieferanten (nDropshipping = 1), die den Artikel <paramref name="cArtikel"/> (sein Schlüssel als Text)
        /// als Lieferantenartikel führen, jeder einmal.
        /// </summary>
        public static cylatroLieferantList getDropShippingLieferantenZuLiefArtikel(string cArtikel)
        {
            var lLieferanten = new cylatroLieferantList();
            if (!int.TryParse(cArtikel, out int kArtikel))
                return lLieferanten;
            lLieferanten.fillListFromDB(
                "SELECT tLieferant.* FROM tLieferant WHERE tLieferant.nDropshipping = 1 AND tLieferant.kLieferant IN " +
                "(SELECT tLiefArtikel.tLieferant_kLieferant FROM tLiefArtikel WHERE tLiefArtikel.tArtikel_kArtikel = @kArtikel) ORDER BY tLieferant.cFirma",
                true, new pelriTix("@kArtikel", kArtikel));
            return lLieferanten;
        }
    }
}
