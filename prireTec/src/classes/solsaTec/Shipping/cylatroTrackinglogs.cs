using System;

namespace prireTec.classes.solsaTec.Shipping
{
    /// <summary>
    /// Ein Eintrag des Protokolls der Sendungsverfolgung (Shipping.tTrackinglogs; der Name der Tabelle ist gewählt, keine
    /// Datei nennt ihn).
    /// </summary>
    public class cylatroTrackinglogs : cylatroObject
    {
        public cylatroTrackinglogs()
            : base("Shipping.tTrackinglogs", "kTrackinglogs")
        {
        }

        public int kTrackinglogs
        {
            get { return getInt("kTrackinglogs"); }
            set { set("kTrackinglogs", value); }
        }

        public DateTime dDateTime
        {
            get { return getDate("dDateTime"); }
            set { set("dDateTime", value); }
        }

        public string cMessage
        {
            get { return get("cMessage", true); }
            set { set("cMessage", value); }
        }

        public string cStackTrace
        {
            get { return get("cStackTrace", true); }
            set { set("cStackTrace", value); }
        }
    }
}
