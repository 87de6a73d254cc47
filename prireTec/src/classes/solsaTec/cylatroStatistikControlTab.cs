using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Reiter der Filter einer Auswertung (benannt wie die Reiterseite der Statistik): die Joins, Bedingungen,
    /// Having- und Group-by-Teile, die seine Filter zur Abfrage der Auswertung beitragen.
    /// </summary>
    public class cylatroStatistikControlTab
    {
        public cylatroStatistikControlTab(string cName)
        {
            this.cName = cName;
        }

        public string cName { get; }

        public List<string> SQLJoins { get; } = new List<string>();

        public List<string> SQLWheres { get; } = new List<string>();

        public List<string> SQLHavings { get; } = new List<string>();

        public List<string> SQLGroupBys { get; } = new List<string>();
    }
}
