using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPicklistePosStatus: ein Schritt in der Bearbeitung einer Picklistenposition.
    /// </summary>
    public class cylatroPicklisteposstatus : cylatroPicklisteposstatusBase
    {
        public int kPicklistePos
        {
            get { return getInt("kPicklistePos"); }
            set { set("kPicklistePos", value); }
        }

        public Status nStatus
        {
            get { return (Status)getInt("nStatus"); }
            set { set("nStatus", (int)value); }
        }

        public int kbenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public DateTime dZeitstempel
        {
            get { return getDate("dZeitstempel"); }
            set { set("dZeitstempel", value); }
        }

        /// <summary>Schreibt einen neuen Stand der Position für den Benutzer, jetzt, als Zeile in tPicklistePosStatus, und gibt ihn zurück.</summary>
        public static cylatroPicklisteposstatus createNewStatus(int kPicklistePos, Status eStatus, int kBenutzer)
        {
            var oStatus = new cylatroPicklisteposstatus { kPicklistePos = kPicklistePos, nStatus = eStatus, kbenutzer = kBenutzer, dZeitstempel = DateTime.Now };
            oStatus.insertInDB();
            return oStatus;
        }
    }
}
