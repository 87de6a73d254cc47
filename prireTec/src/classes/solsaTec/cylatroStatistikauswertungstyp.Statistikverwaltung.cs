using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die Statistikverwaltung von einer Art der Auswertung liest: ihre Abfrage (SQLBasis), die Reiter ihrer Filter
    /// mit deren Grund-Joins (tStatistikAuswertungstypTab) und die Auswahl für X-Achse und Auffächerung
    /// (tStatistikControlItem).
    /// </summary>
    public partial class cylatroStatistikauswertungstyp
    {
        private List<cylatroStatistikControlTab> lStatistikControlTabs;
        private List<cylatroStatistikControlItem> lStatistikControlItemX;
        private List<cylatroStatistikControlItem> lStatistikControlItemSeries;

        public Auswertungstyp kStatistikAuswertungstyp
        {
            get { return (Auswertungstyp)getInt("kStatistikAuswertungstyp"); }
            set { set("kStatistikAuswertungstyp", (int)value); }
        }

        /// <summary>
        /// Die Abfrage der Auswertung mit den Platzhaltern, die <see cref="cylatroStatistikvorlage"/> füllt.
        /// </summary>
        public string SQLBasis
        {
            get { return get("cSQLBasis", true); }
            set { set("cSQLBasis", value); }
        }

        /// <summary>Die Reiter der Filter (benannt wie die Reiterseiten), je mit Joins und Group-bys; einmal geladen.</summary>
        public List<cylatroStatistikControlTab> StatistikControlTabs
        {
            get
            {
                if (lStatistikControlTabs == null)
                {
                    lStatistikControlTabs = new List<cylatroStatistikControlTab>();
                    foreach (DataRow oRow in DB.getDataRows("SELECT cName, cSQLJoins, cSQLGroupBys FROM tStatistikAuswertungstypTab WHERE kStatistikAuswertungstyp = @kStatistikAuswertungstyp ORDER BY nSort",
                        new pelriTix("@kStatistikAuswertungstyp", (int)kStatistikAuswertungstyp)).Rows)
                    {
                        var oTab = new cylatroStatistikControlTab(oRow["cName"].ToString());
                        oTab.SQLJoins.AddRange(Zeilen(oRow["cSQLJoins"]));
                        oTab.SQLGroupBys.AddRange(Zeilen(oRow["cSQLGroupBys"]));
                        lStatistikControlTabs.Add(oTab);
                    }
                }
                return lStatistikControlTabs;
            }
        }

        /// <summary>Was die X-Achse zeigen kann.</summary>
        public List<cylatroStatistikControlItem> StatistikControlItemX => lStatistikControlItemX ?? (lStatistikControlItemX = LadeControlItems(1));

        /// <summary>Wonach die Werte aufgefächert werden können.</summary>
        public List<cylatroStatistikControlItem> StatistikControlItemSeries => lStatistikControlItemSeries ?? (lStatistikControlItemSeries = LadeControlItems(2));

        private List<cylatroStatistikControlItem> LadeControlItems(int nAchse)
        {
            return DB.getDataRows("SELECT cName, cSQLSelect, cTOP FROM tStatistikControlItem WHERE kStatistikAuswertungstyp = @kStatistikAuswertungstyp AND nAchse = @nAchse ORDER BY nSort",
                    new pelriTix("@kStatistikAuswertungstyp", (int)kStatistikAuswertungstyp), new pelriTix("@nAchse", nAchse)).Rows
                .Cast<DataRow>()
                .Select(oRow => new cylatroStatistikControlItem(oRow["cName"].ToString()) { cSQLSelect = oRow["cSQLSelect"].ToString(), cTOP = oRow["cTOP"].ToString() })
                .ToList();
        }

        private static IEnumerable<string> Zeilen(object oWert)
        {
            return (oWert?.ToString() ?? "").Split('\n').Select(c => c.Trim()).Where(c => c.Length > 0);
        }
    }
}
