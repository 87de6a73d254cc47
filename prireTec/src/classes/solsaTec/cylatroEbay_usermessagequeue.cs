namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_usermessagequeue: eine Benutzernachricht, die der eBay-Abgleich vom eBay-Dienst geholt hat
    /// (nDel 0, bis ein Handler sie bearbeitet hat).
    /// </summary>
    public class cylatroEbay_usermessagequeue : cylatroObject
    {
        public cylatroEbay_usermessagequeue()
            : base("ebay_usermessagequeue", "kEbayDataUserOutputQueue")
        {
        }

        public long kEbayDataUserOutputQueue
        {
            get { return getInt64("kEbayDataUserOutputQueue"); }
            set { set("kEbayDataUserOutputQueue", value); }
        }

        /// <summary>Die Nachricht: ihre Art und ihre Zeilen, als CSV.</summary>
        public string cMessage
        {
            get { return get("cMessage", true); }
            set { set("cMessage", value); }
        }
    }
}
