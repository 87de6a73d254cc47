namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_data_feedback_out.
    /// </summary>
    public class cylatroEbay_data_feedback_outList : cylatroObjectList<cylatroEbay_data_feedback_out>
    {
        public cylatroEbay_data_feedback_outList()
        {
        }

        /// <summary>Eine Liste aus den Bewertungen.</summary>
        public cylatroEbay_data_feedback_outList(System.Collections.Generic.IEnumerable<cylatroEbay_data_feedback_out> lFeedbacks)
        {
            lObject.AddRange(lFeedbacks);
        }

        /// <summary>Die Bewertungen zu den Angeboten des eBay-Kontos mit dem Sendestatus cSent ('Y' oder 'N').</summary>
        public void fillByEbayUserId(int kEbayUser, string cSent)
        {
            fillListFromDB("SELECT ebay_data_feedback_out.* FROM dbo.ebay_data_feedback_out"
                + " WHERE ebay_data_feedback_out.Sent = @cSent"
                + " AND EXISTS (SELECT 1 FROM dbo.ebay_item WHERE ebay_item.ItemID = ebay_data_feedback_out.ItemID AND ebay_item.kEbayUser = @kEbayUser)",
                true, new pelriTix("@cSent", cSent), new pelriTix("@kEbayUser", kEbayUser));
        }
    }
}
