namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_data_feedbackmgr.
    /// </summary>
    public class cylatroEbay_data_feedbackmgrList : cylatroObjectList<cylatroEbay_data_feedbackmgr>
    {
        /// <summary>Die Bewertungsstrategie des eBay-Kontos (keine oder eine).</summary>
        public static cylatroEbay_data_feedbackmgrList FindByEbayUser(int kEbayUser)
        {
            var lStrategien = new cylatroEbay_data_feedbackmgrList();
            lStrategien.fillListFromDB("SELECT * FROM dbo.ebay_data_feedbackmgr WHERE ebay_data_feedbackmgr.kEbayUser = @kEbayUser", true, new pelriTix("@kEbayUser", kEbayUser));
            return lStrategien;
        }
    }
}
