using System.Collections.Generic;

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

        /// <summary>
        /// Die Texte der Stände, wie die Umlagerungsliste den Stand einer Pickliste (den kleinsten ihrer Positionen) zeigt.
        /// </summary>
        public static readonly Dictionary<Status, string> dctStatus = new Dictionary<Status, string>
        {
            { Status.Angelegt, "Angelegt" },
            { Status.Gepickt, "Gepickt" },
            { Status.InBoxLiegt, "In Box" },
            { Status.Ausgeliefert, "Abgeschlossen" }
        };

        public cylatroPicklistestatusBase()
            : base("tPicklisteStatus", "kPicklisteStatus")
        {
        }
    }
}
