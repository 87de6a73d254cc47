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
            Angelegt = 10,
            Gepickt = 20,
            InBoxLiegt = 30,
            Ausgeliefert = 40
        }

        public cylatroPicklisteposstatusBase()
            : base("tPicklistePosStatus", "kPicklistePosStatus")
        {
        }
    }
}
