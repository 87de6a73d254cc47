/*
 * Gives the two eBay product-characteristic purposes both as a comma-separated list of their
 * integer values and as a test on a single enum value.
 */
using static prireTec.classes.solsaTec.cylatroMerkmalBase;

namespace melveFen.Classes.Ebay.Helper;

internal class EbayArtikelMerkmalVerwendungszweckHelper
{
    /// <summary>
    /// Built once when the type initializes, listing the product purpose before the category
    /// purpose.
    /// </summary>
    public static string EbayVerwendungszweckCsv { get; } = string.Join(",", new object[] { (int)MerkmalVerwendungszweck.EbayProduktmerkmal, (int)MerkmalVerwendungszweck.EbayKategorieProduktmerkmal });

    public static bool IsEbayVerwendungszweck(MerkmalVerwendungszweck merkmalVerwendungszweck)
    {
        return merkmalVerwendungszweck is MerkmalVerwendungszweck.EbayProduktmerkmal or MerkmalVerwendungszweck.EbayKategorieProduktmerkmal;
    }
}
