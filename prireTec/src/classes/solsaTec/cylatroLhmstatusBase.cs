namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Stände einer Box (LHM), tLHMStatus.nStatus.
    /// </summary>
    public class cylatroLhmstatusBase : cylatroObject
    {
        /// <summary>
        /// Der Stand (nStatus). Die Zahlen von neu (10), gepickt (20), zusammengeführt (25), gedruckt (30) und versendet (-10)
        /// gibt die Boxenübersicht des Dashboards; die übrigen gibt der erste Stand nicht an und sind der Reihe nach gewählt: die
        /// Stände vor dem Picken unter 20, die nach dem Drucken über 30.
        /// </summary>
        public enum eStatus
        {
            Versendet = -10,
            Neu = 10,
            Verfuegbar = 11,
            Bearbeite = 12,
            Gescannt = 13,
            Bewegt = 14,
            LHMLHMEinUmmlagerung = 15,
            Unvollstaendig = 16,
            Gepickt = 20,
            LHMArtikelsPickenFertig = 20,
            Voll = 21,
            gemergt = 25,
            Druck_Fertig = 30,
            Fertig = 31,
            Packstueck = 32
        }

        public cylatroLhmstatusBase()
            : base("tLHMStatus", "kLHMStatus")
        {
        }
    }
}
