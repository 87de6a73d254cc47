using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tEingangsrechnung; dazu die Stände einer Eingangsrechnung (nStatus) und ihre Namen.
    /// </summary>
    public class cylatroEingangsrechnungList : cylatroObjectList<cylatroEingangsrechnung>
    {
        /// <summary>Die Stände einer Eingangsrechnung.</summary>
        public enum Status
        {
            nichtGebucht = 0,
            Gebucht = 1,
            komplettGebucht = 2,
            Ausgeglichen = 3
        }

        /// <summary>Der Name jedes Stands.</summary>
        public static readonly Dictionary<Status, string> StatusList = new Dictionary<Status, string>
        {
            { Status.nichtGebucht, "Nicht gebucht" },
            { Status.Gebucht, "Gebucht" },
            { Status.komplettGebucht, "Komplett gebucht" },
            { Status.Ausgeglichen, "Ausgeglichen" }
        };
    }
}
