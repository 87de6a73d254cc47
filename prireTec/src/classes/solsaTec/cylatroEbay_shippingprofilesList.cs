/*
 * Fills itself from ebay_shippingprofiles, with either all rows or only one account's rows, and in
 * both cases orders them by DiscountProfileName.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_shippingprofiles.
    /// </summary>
    public class cylatroEbay_shippingprofilesList : cylatroObjectList<cylatroEbay_shippingprofiles>
    {

        public void getAllOrderByName()
        {
            fillListFromDB("SELECT * FROM ebay_shippingprofiles ORDER BY DiscountProfileName", true);
        }

        public void getAllForEbayUserOrderByName(int kEbayUser)
        {
            // The account key is passed as the parameter @kEbayUser rather than written into the
            // SQL text.
            fillListFromDB("SELECT * FROM ebay_shippingprofiles WHERE kEbayUser = @kEbayUser ORDER BY DiscountProfileName", true, new pelriTix("@kEbayUser", kEbayUser));
        }
    }
}
