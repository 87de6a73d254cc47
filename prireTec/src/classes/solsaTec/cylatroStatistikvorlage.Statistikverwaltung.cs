using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die Statistikverwaltung an einer Vorlage braucht: Besitzer, Ordner, Reihenfolge, die gespeicherten Filterwerte
    /// und das Erzeugen der Abfrage aus der Art der Auswertung und den Filtern ihrer Reiter.
    /// </summary>
    public partial class cylatroStatistikvorlage
    {
        private List<cylatroStatistiksteuerelement> lSteuerelemente;

        /// <summary>Lädt die Vorlage; mit <paramref name="bMitSteuerelementen"/> gleich auch ihre Filterwerte.</summary>
        public cylatroStatistikvorlage(int kStatistikVorlage, bool bMitSteuerelementen)
            : this(kStatistikVorlage)
        {
            if (bMitSteuerelementen)
                lSteuerelemente = LadeSteuerelemente();
        }

        /// <summary>
        /// Erzeugt eine Vorlage aus der Art der Auswertung: deren SQLBasis, in der die Platzhalter #X#, #SERIES#, #JOINS#,
        /// #WHERE#, #GROUPBY#, #HAVING#, #TOP#, #VON#, #BIS# und #MWST# ersetzt werden. X und Auffächerung kommen aus den
        /// Einträgen (ohne Auffächerung heißt die Reihe wie cZeitraum), Joins, Bedingungen, Group-bys und Havings aus den
        /// Reitern; von und bis sind Tage (bis einschließlich), ein leerer Wert lässt die Grenze offen.
        /// </summary>
        public cylatroStatistikvorlage(cylatroStatistikControlItem oX, cylatroStatistikControlItem oSeries, cylatroStatistikauswertungstyp oAuswertungstyp,
            List<cylatroStatistikControlTab> lTabs, string cVon, string cBis, string cZeitraum, bool bGesamt, bool bDurchschnitt, bool bBrutto,
            bool bSpaltennamenSetzen, StatistikExecutingMode eModus)
            : this()
        {
            kStatistikAuswertungstyp = (Auswertungstyp)(int)oAuswertungstyp.kStatistikAuswertungstyp;
            this.cZeitraum = cZeitraum;
            if (bSpaltennamenSetzen)
            {
                cSpaltennameX = "X";
                cSpaltennameSeries = "Series";
            }
            Gesamt = bGesamt;
            Durchschnitt = bDurchschnitt;
            Modus = eModus;
            lTabs = lTabs ?? new List<cylatroStatistikControlTab>();
            string cTop = oX != null && int.TryParse(oX.cTOP, out int nTop) && nTop > 0 ? "TOP (" + nTop + ")" : "";
            cSQL = (oAuswertungstyp.SQLBasis ?? "")
                .Replace("#X#", oX?.cSQLSelect ?? "'' AS X")
                .Replace("#SERIES#", oSeries != null && !string.IsNullOrEmpty(oSeries.cSQLSelect)
                    ? "ISNULL(CONVERT(NVARCHAR(255), " + oSeries.cSQLSelect + "), '') AS Series"
                    : "N'" + (cZeitraum ?? "").Replace("'", "''") + "' AS Series")
                .Replace("#JOINS#", string.Join("\r\n", lTabs.SelectMany(t => t.SQLJoins).Distinct()))
                .Replace("#WHERE#", Verbinde(lTabs.SelectMany(t => t.SQLWheres), " AND "))
                .Replace("#HAVING#", Verbinde(lTabs.SelectMany(t => t.SQLHavings), " AND "))
                .Replace("#GROUPBY#", string.Join(", ", lTabs.SelectMany(t => t.SQLGroupBys).Distinct()))
                .Replace("#TOP#", cTop)
                .Replace("#VON#", Datum(cVon, DateTime.MinValue))
                .Replace("#BIS#", Datum(cBis, DateTime.MaxValue.AddDays(-1)))
                .Replace("#MWST#", bBrutto ? "* (1 + ISNULL(tbestellpos.fMwSt, 0) / 100)" : "");
        }

        /// <summary>Ob die Auswertung eine Gesamtzeile zeigt.</summary>
        public bool Gesamt { get; set; }

        /// <summary>Ob die Auswertung eine Zeile mit dem Durchschnitt zeigt.</summary>
        public bool Durchschnitt { get; set; }

        /// <summary>Wie die Vorlage ausgeführt wird.</summary>
        public StatistikExecutingMode Modus { get; set; }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public int kStatistikVorlageOrdner
        {
            get { return getInt("kStatistikVorlageOrdner"); }
            set { set("kStatistikVorlageOrdner", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        /// <summary>Die gespeicherten Filterwerte; einmal geladen, danach die Liste, die die Oberfläche füllt.</summary>
        public List<cylatroStatistiksteuerelement> Steuerelemente => lSteuerelemente ?? (lSteuerelemente = LadeSteuerelemente());

        private List<cylatroStatistiksteuerelement> LadeSteuerelemente()
        {
            var lListe = new cylatroStatistiksteuerelementList();
            if (kStatistikVorlage > 0)
                lListe.fillSteuerelementeByKey(kStatistikVorlage);
            return (List<cylatroStatistiksteuerelement>)lListe;
        }

        private static string Verbinde(IEnumerable<string> lTeile, string cMit)
        {
            string cTeile = string.Join(cMit, lTeile.Where(c => !string.IsNullOrWhiteSpace(c)).Distinct());
            return cTeile.Length > 0 ? cTeile : "1 = 1";
        }

        /// <summary>Ein Tag als Literal yyyyMMdd; was kein Datum ist, gibt die Grenze.</summary>
        private static string Datum(string cDatum, DateTime dGrenze)
        {
            DateTime dWert;
            if (!DateTime.TryParse(cDatum, CultureInfo.CurrentCulture, DateTimeStyles.None, out dWert))
                dWert = dGrenze;
            return "'" + dWert.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "'";
        }
    }
}
