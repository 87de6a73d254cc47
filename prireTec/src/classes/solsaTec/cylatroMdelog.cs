/*
 * Maps a tMdeLog row to typed properties. The key column kMdeLog is given to the base but has no
 * property here, and cylatroMdelogList reads rows back by server.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Eintrag aus tMdeLog: eine Meldung, die ein mobiles Gerät an den MDE-Server geschickt hat.
    /// </summary>
    public class cylatroMdelog : cylatroObject
    {
        public cylatroMdelog()
            : base("tMdeLog", "kMdeLog")
        {
        }

        public string cMessage
        {
            get { return get("cMessage", true); }
            set { set("cMessage", value); }
        }

        /// <summary>
        /// The date is kept as text, so no date parsing or comparison happens in this class.
        /// </summary>
        public string cDate
        {
            get { return get("cDate", true); }
            set { set("cDate", value); }
        }

        public string cView
        {
            get { return get("cView", true); }
            set { set("cView", value); }
        }

        public int nTime
        {
            get { return getInt("nTime"); }
            set { set("nTime", value); }
        }

        /// <summary>
        /// The level is a plain int, and no enum is applied to it here.
        /// </summary>
        public int eLogLevel
        {
            get { return getInt("eLogLevel"); }
            set { set("eLogLevel", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cSessionId
        {
            get { return get("cSessionId", true); }
            set { set("cSessionId", value); }
        }

        /// <summary>Der Rechner des MDE-Servers, der die Meldung angenommen hat.</summary>
        public string cServer
        {
            // cylatroMdelogList.fillByServer selects rows by an equality match on this column.
            get { return get("cServer", true); }
            set { set("cServer", value); }
        }
    }
}
