namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_data_membermessage_in.
    /// </summary>
    public class cylatroEbay_data_membermessage_inList : cylatroObjectList<cylatroEbay_data_membermessage_in>
    {
        /// <summary>
        /// Das Gespräch zur Anfrage: die Anfragen desselben Käufers zum selben Angebot, die älteste zuerst.
        /// </summary>
        public void fillForKundenanfrageBeantworten(cylatroEbay_data_membermessage_in oMessageIn)
        {
            fillListFromDB("SELECT * FROM dbo.ebay_data_membermessage_in WHERE ItemID = @ItemID AND QuestionSenderID = @QuestionSenderID ORDER BY CreationDate, kMemberMessageIn",
                true, new pelriTix("@ItemID", oMessageIn.ItemID), new pelriTix("@QuestionSenderID", oMessageIn.QuestionSenderID));
        }
    }
}
