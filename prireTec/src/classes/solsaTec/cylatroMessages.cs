namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMessages: eine Nachricht, die an einen Lieferanten als Mail oder Fax gesendet wurde.
    /// </summary>
    public class cylatroMessages : cylatroObject
    {
        public cylatroMessages()
            : base("tMessages", "kMessages")
        {
        }

        public int kMessages
        {
            get { return getInt("kMessages"); }
            set { set("kMessages", value); }
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        /// <summary>Der Betreff (die Spalte heißt so).</summary>
        public string sBereff
        {
            get { return get("sBereff", true); }
            set { set("sBereff", value); }
        }

        /// <summary>Der Text der Nachricht, als HTML.</summary>
        public string sMessage
        {
            get { return get("sMessage", true); }
            set { set("sMessage", value); }
        }

        public string sSentMailDate
        {
            get { return get("sSentMailDate", true); }
            set { set("sSentMailDate", value); }
        }

        public string sSentFaxDate
        {
            get { return get("sSentFaxDate", true); }
            set { set("sSentFaxDate", value); }
        }
    }
}
