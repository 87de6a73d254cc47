/*
 * Loads the ebay_data_feedback texts of one or more eBay accounts into the list. The static
 * factory wraps the single-account fill, and the multi-account fill builds an IN list from
 * generated parameters.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_data_feedback.
    /// </summary>
    public class cylatroEbay_data_feedbackList : cylatroObjectList<cylatroEbay_data_feedback>
    {
        /// <summary>Die Bewertungstexte des eBay-Kontos.</summary>
        public void fillByEbayUser(int kEbayUser)
        {
            fillListFromDB("SELECT * FROM dbo.ebay_data_feedback WHERE ebay_data_feedback.kEbayUser = @kEbayUser", true, new pelriTix("@kEbayUser", kEbayUser));
        }

        /// <summary>Die Bewertungstexte des eBay-Kontos.</summary>
        public static cylatroEbay_data_feedbackList FindByEbayUser(int kEbayUser)
        {
            var lTexte = new cylatroEbay_data_feedbackList();
            lTexte.fillByEbayUser(kEbayUser);
            return lTexte;
        }

        /// <summary>Die Bewertungstexte der eBay-Konten.</summary>
        public void fillByEbayUsers(System.Collections.Generic.IEnumerable<int> lEbayUsers)
        {
            // Duplicates are removed before parameters are created, so accounts 5, 5, 7 yield two
            // parameters.
            pelriTix[] aKonten = System.Linq.Enumerable.ToArray(DB.CreateAnonymousParameters("kEbayUser", System.Linq.Enumerable.Distinct(lEbayUsers)));
            // With no accounts the query would read IN (), which is invalid SQL, so the method
            // returns without querying and the list stays as it was.
            if (aKonten.Length == 0)
            {
                return;
            }
            fillListFromDB("SELECT * FROM dbo.ebay_data_feedback WHERE ebay_data_feedback.kEbayUser IN ("
                + string.Join(", ", System.Linq.Enumerable.Select(aKonten, p => p.ParameterName)) + ")", true, aKonten);
        }
    }
}
