using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLHMStatus: ein Stand einer Box (LHM) und der Auftrag, an den sie gebunden ist. Die Box zeigt mit
    /// kLHMStatus auf ihren jüngsten.
    /// </summary>
    public class cylatroLhmstatus : cylatroLhmstatusBase
    {
        public cylatroLhmstatus()
        {
        }

        public int kLHMStatus
        {
            get { return getInt("kLHMStatus"); }
            set { set("kLHMStatus", value); }
        }

        public eStatus nStatus
        {
            get { return (eStatus)getInt("nStatus"); }
            set { set("nStatus", (int)value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public DateTime dZeitstempel
        {
            get { return getDate("dZeitstempel"); }
            set { set("dZeitstempel", value); }
        }
    }
}
