using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tVersandLog: eine Meldung zur Übertragung eines Pakets.
    /// </summary>
    public class cylatroVersandlog : cylatroObject
    {
        public cylatroVersandlog()
            : base("tVersandLog", "kVersandLog")
        {
        }

        public DateTime dZeitstempel
        {
            get { return getDate("dZeitstempel"); }
            set { set("dZeitstempel", value); }
        }

        public string cMessage
        {
            get { return get("cMessage", true); }
            set { set("cMessage", value); }
        }
    }
}
