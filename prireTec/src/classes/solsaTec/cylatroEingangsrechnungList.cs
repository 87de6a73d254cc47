using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tEingangsrechnung; dazu die Stände einer Eingangsrechnung (nStatus) und ihre Namen.
    /// </summary>
    public class cylatroEingangsrechnungList : cylatroObjectList<cylatroEingangsrechnung>
    {
        /// <summary>
        /// Die Stände einer Eingangsrechnung: gebucht 5, ausgeglichen 20, wie die Rechnungsmaske des Einkaufs sie vergleicht;
        /// die Maske speichert eine gebuchte Rechnung als komplettGebucht und erkennt sie als Gebucht wieder.
        /// </summary>
        public enum Status
        {
            nichtGebucht = 0,
            Gebucht = 5,
            komplettGebucht = Gebucht,
            Ausgeglichen = 20
        }

        /// <summary>Der Name jedes Stands.</summary>
        public static readonly Dictionary<Status, string> StatusList = new Dictionary<Status, string>
        {
            { Status.nichtGebucht, "Nicht gebucht" },
            { Status.Gebucht, "Gebucht" },
            { Status.Ausgeglichen, "Ausgeglichen" }
        };
    }
}
