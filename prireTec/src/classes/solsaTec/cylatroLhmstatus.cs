using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLHMStatus: ein Stand einer Box (LHM) und der Auftrag, an den sie gebunden ist. Die Box zeigt mit
    /// kLHMStatus auf ihren jüngsten.
    /// </summary>
    public class cylatroLhmstatus : cylatroObject
    {
        /// <summary>
        /// Der Stand (nStatus). 10 (neu, frei oder einem Auftrag zugeteilt) nennt das WMS; die übrigen Codes gibt der erste Stand
        /// nicht an: die Umlagerung in die Versandbox liegt unter 20, dem Stand, in dem das WMS eine Box mit der Ware ihres
        /// Auftrags versendet.
        /// </summary>
        public enum eStatus
        {
            Neu = 10,
            LHMLHMEinUmmlagerung = 15,
            LHMArtikelsPickenFertig = 20
        }

        public cylatroLhmstatus()
            : base("tLHMStatus", "kLHMStatus")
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
