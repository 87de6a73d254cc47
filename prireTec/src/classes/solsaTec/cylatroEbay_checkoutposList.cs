/*
 * Builds lists of ebay_checkoutpos records with one parameterized query each, one by owning
 * checkout and one by sale number. Each factory creates a new list, fills it and returns it.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_checkoutpos.
    /// </summary>
    public class cylatroEbay_checkoutposList : cylatroObjectList<cylatroEbay_checkoutpos>
    {
        /// <summary>Die Positionen der Kaufabwicklung.</summary>
        public static cylatroEbay_checkoutposList FindByEbayCheckout(int kEbayCheckout)
        {
            var lPositionen = new cylatroEbay_checkoutposList();
            // cylatroEbay_checkout.EbayCheckoutPositions reads the lObject of the list built here.
            lPositionen.fillListFromDB("SELECT * FROM dbo.ebay_checkoutpos WHERE kEbayCheckout = @kEbayCheckout", true, new pelriTix("@kEbayCheckout", kEbayCheckout));
            return lPositionen;
        }

        /// <summary>Die Positionen mit dem Verkauf (TransactionID).</summary>
        public static cylatroEbay_checkoutposList FindByTransactionID(string cTransactionID)
        {
            var lPositionen = new cylatroEbay_checkoutposList();
            // The query can return any number of rows, including none, so callers must handle an
            // empty list.
            lPositionen.fillListFromDB("SELECT * FROM dbo.ebay_checkoutpos WHERE TransactionID = @TransactionID", true, new pelriTix("@TransactionID", cTransactionID));
            return lPositionen;
        }
    }
}
