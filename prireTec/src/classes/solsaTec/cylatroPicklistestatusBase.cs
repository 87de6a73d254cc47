namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Stände einer Pickliste, tPickliste.nStatus und tPicklisteStatus.nStatus: die ihrer Positionen (der kleinste).
    /// </summary>
    public class cylatroPicklistestatusBase : cylatroObject
    {
        /// <summary>Der Stand (nStatus), mit den Zahlen der Positionen (<see cref="cylatroPicklisteposstatusBase.Status"/>).</summary>
        public enum Status
        {
            Angelegt = 10,
            Gepickt = 20,
            InBoxLiegt = 30,
            Ausgeliefert = 40
        }

        public cylatroPicklistestatusBase()
            : base("tPicklisteStatus", "kPicklisteStatus")
        {
        }
    }
}
