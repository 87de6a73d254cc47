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
    }
}
