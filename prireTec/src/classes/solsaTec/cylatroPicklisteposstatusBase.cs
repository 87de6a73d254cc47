using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Stände einer Picklistenposition, tPicklistePos.nStatus und tPicklistePosStatus.nStatus.
    /// </summary>
    public class cylatroPicklisteposstatusBase : cylatroObject
    {
        /// <summary>
        /// Der Stand (nStatus), wie ihn die Abfragen der Picklisten lesen: angelegt 10, gepickt ab 20, in einer Box ab 30,
        /// ausgeliefert ab 40.
        /// </summary>
        public enum Status
        {
            // Ohne gespeicherten Stand (eine neue Position, die der Auslieferungsprozess erst anlegt): nStatus liest dann 0.
            Unknown = 0,
            // Am Packtisch gescannt (040 Versand_Controller); seine Zahl nennt keine Datei.
            Gescannt = 1,
            Angelegt = 10,
            Gepickt = 20,
            InBoxLiegt = 30,
            Ausgeliefert = 40
        }

        /// <summary>
        /// Die Texte der Stände, wie sie die Umlagerungsliste zeigt (ihr Stand 5 "Schwebend" hat hier keinen Namen).
        /// </summary>
        public static readonly Dictionary<Status, string> dctStatus = new Dictionary<Status, string>
        {
            { Status.Angelegt, "Angelegt" },
            { Status.Gepickt, "Gepickt" },
            { Status.InBoxLiegt, "In Box" },
            { Status.Ausgeliefert, "Abgeschlossen" }
        };

        public cylatroPicklisteposstatusBase()
            : base("tPicklistePosStatus", "kPicklistePosStatus")
        {
        }
    }
}
