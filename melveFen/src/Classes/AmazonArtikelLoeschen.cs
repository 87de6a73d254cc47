/*
 * Constructing an instance calls dbPf_amazon_angebot_ext.setDeleteAll with the SKU and "1";
 * nothing is stored.
 */
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes
{
    public class AmazonArtikelLoeschen
    {
        public AmazonArtikelLoeschen(string cSellerSKU)
        {
            dbPf_amazon_angebot_ext.setDeleteAll(cSellerSKU, "1");
        }
    }
}
