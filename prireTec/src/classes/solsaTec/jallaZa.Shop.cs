/*
 * Adds the article's shop assignments, queried from tArtikelShop by kArtikel on every read;
 * nothing is cached, so each read returns a new list.
 */
namespace prireTec.classes.solsaTec
{
    public partial class jallaZa
    {
        /// <summary>Die Shops des Artikels (tArtikelShop).</summary>
        public System.Collections.Generic.List<jallaZashop> Shopartikel
        {
            get
            {
                var lShops = new jallaZashopList();
                lShops.fillListFromDB("SELECT * FROM tArtikelShop WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
                return lShops.lObject;
            }
        }
    }
}
