using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_data_membermessage_out.
    /// </summary>
    public class cylatroEbay_data_membermessage_outList : cylatroObjectList<cylatroEbay_data_membermessage_out>
    {
        /// <summary>Die Nachrichten des eBay-Kontos mit dem Sendestatus cSent ('Y' oder 'N').</summary>
        public void fillByEbayUserId(int kEbayUser, string cSent)
        {
            fillListFromDB("SELECT * FROM dbo.ebay_data_membermessage_out WHERE kEbayuser = @kEbayUser AND Sent = @cSent",
                true, new pelriTix("@kEbayUser", kEbayUser), new pelriTix("@cSent", cSent));
        }

        /// <summary>Die Antworten auf die Anfragen mit den Nummern (ParentMessageID), in der Reihenfolge ihres Einreihens.</summary>
        public void fillForKundenanfrageBeantworten(System.Collections.Generic.IEnumerable<string> lParentMessageIds)
        {
            pelriTix[] aIds = DB.CreateAnonymousParameters("ParentMessageID", lParentMessageIds).ToArray();
            if (aIds.Length == 0)
            {
                return;
            }
            fillListFromDB("SELECT * FROM dbo.ebay_data_membermessage_out WHERE ParentMessageID IN ("
                + string.Join(", ", aIds.Select(p => p.ParameterName)) + ") ORDER BY kMemberMessageOut", true, aIds);
        }
    }
}
