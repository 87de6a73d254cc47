/*
 * Fills a list of variations for an eBay item form.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tEigenschaft.
    /// </summary>
    public class cylatroEigenschaftList : cylatroObjectList<cylatroEigenschaft>
    {

        public void fillForEbayItemForm(int kItem)
        {
            // Joins through ebay_item.kArtikel, so an unknown kItem yields an empty list.
            fillListFromDB("SELECT e.* FROM tEigenschaft e JOIN ebay_item i ON i.kArtikel = e.kArtikel WHERE i.kItem = @kItem ORDER BY e.cName", true, new pelriTix("@kItem", kItem));
        }
    }
}
