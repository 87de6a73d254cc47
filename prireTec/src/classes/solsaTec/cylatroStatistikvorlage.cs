using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tStatistikvorlage.
    /// </summary>
    public partial class cylatroStatistikvorlage : cylatroObject
    {
        /// <summary>Art der Auswertung (Schlüssel in tStatistikAuswertungstyp).</summary>
        public enum Auswertungstyp
        {
            AnzahlUmsatzPosten = 1,
            AnzahlVerkaufskanalUmsatzPosten = 2,
            AnzahlUmsatzNachrichtenArt = 3
        }

        public cylatroStatistikvorlage()
            : base("tStatistikvorlage", "kStatistikvorlage")
        {
        }

        /// <summary>Lädt die Vorlage mit dem Schlüssel.</summary>
        public cylatroStatistikvorlage(int kStatistikVorlage)
            : this()
        {
            fillFromDB(kStatistikVorlage);
        }

        /// <summary>Macht aus einem Wert einen Namen für eine Datenreihe: alles außer Buchstaben, Ziffern, Leerzeichen, - und _ wird zu _.</summary>
        public static string ersetzeSonderzeichen(string cName)
        {
            return cName == null ? null : Regex.Replace(cName, @"[^\w \-]", "_");
        }

        /// <summary>Die Art der Auswertung der Vorlage.</summary>
        public cylatroStatistikauswertungstyp StatistikAuswertungstyp => new cylatroStatistikauswertungstyp((int)kStatistikAuswertungstyp);

        private List<cylatroStatistikvorlagecharteinstellung> lChartEinstellungen;

        /// <summary>
        /// Die gespeicherten Einstellungen des Diagramms der Vorlage; einmal geladen, danach die Liste, die die
        /// Statistikverwaltung vor dem Speichern füllt.
        /// </summary>
        public List<cylatroStatistikvorlagecharteinstellung> ChartEinstellungen
        {
            get
            {
                if (lChartEinstellungen != null)
                    return lChartEinstellungen;
                var lEinstellungen = new cylatroObjectList<cylatroStatistikvorlagecharteinstellung>();
                if (kStatistikVorlage > 0)
                    lEinstellungen.fillListFromDB("SELECT * FROM tStatistikvorlageCharteinstellung WHERE kStatistikVorlage = @kStatistikVorlage",
                        false, new pelriTix("@kStatistikVorlage", kStatistikVorlage));
                return lChartEinstellungen = lEinstellungen.lObject;
            }
        }

        /// <summary>
        /// Führt cSQL aus und dreht das Ergebnis: je Wert der Spalte cSpaltennameX eine Zeile, je Wert der
        /// Spalte cSpaltennameSeries eine Spalte mit der Summe der ersten übrigen Spalte.
        /// </summary>
        public cylatroObjectList<cylatroObject> getPivotRows()
        {
            return Pivot(DB.getDataRows(cSQL), cSpaltennameX, cSpaltennameSeries, cSpaltennameX);
        }

        /// <summary>
        /// Wie <see cref="getPivotRows"/> für eine Abfrage mit den Spalten X, Series und Y; die Spalte der X-Werte heißt im Ergebnis
        /// <paramref name="cSpaltennameX"/>. Die beiden Schalter geben alle Aufrufer als falsch mit; sie ändern das Ergebnis nicht.
        /// </summary>
        public static cylatroObjectList<cylatroObject> getPivotRowsBySQL(string cSpaltennameX, string cSQL, bool bOption1, bool bOption2)
        {
            return Pivot(DB.getDataRows(cSQL), "X", "Series", cSpaltennameX);
        }

        private static cylatroObjectList<cylatroObject> Pivot(DataTable oTabelle, string cSpalteX, string cSpalteSeries, string cNameX)
        {
            var lZeilen = new cylatroObjectList<cylatroObject>();
            DataColumn oWertSpalte = oTabelle.Columns.Cast<DataColumn>()
                .FirstOrDefault(c => c.ColumnName != cSpalteX && c.ColumnName != cSpalteSeries);
            if (oWertSpalte == null || !oTabelle.Columns.Contains(cSpalteX))
                return lZeilen;
            var dZeilen = new Dictionary<string, cylatroObject>();
            var lReihen = new List<string>();
            foreach (DataRow oRow in oTabelle.Rows)
            {
                string cReihe = oTabelle.Columns.Contains(cSpalteSeries) ? Convert.ToString(oRow[cSpalteSeries], CultureInfo.InvariantCulture) : oWertSpalte.ColumnName;
                if (!lReihen.Contains(cReihe))
                    lReihen.Add(cReihe);
            }
            foreach (DataRow oRow in oTabelle.Rows)
            {
                string cX = Convert.ToString(oRow[cSpalteX], CultureInfo.InvariantCulture);
                cylatroObject oZeile;
                if (!dZeilen.TryGetValue(cX, out oZeile))
                {
                    oZeile = new cylatroObject();
                    oZeile.addOrSetMember(cNameX, cX, SqlDbType.NVarChar);
                    foreach (string cReihe in lReihen)
                        oZeile.addOrSetMember(cReihe, "0", SqlDbType.Decimal);
                    dZeilen.Add(cX, oZeile);
                    lZeilen.Add(oZeile);
                }
                string cSpalte = oTabelle.Columns.Contains(cSpalteSeries) ? Convert.ToString(oRow[cSpalteSeries], CultureInfo.InvariantCulture) : oWertSpalte.ColumnName;
                decimal dWert = oRow[oWertSpalte] == DBNull.Value ? 0 : Convert.ToDecimal(oRow[oWertSpalte], CultureInfo.InvariantCulture);
                decimal dSumme = Convert.ToDecimal(oZeile.get(cSpalte, true), CultureInfo.CurrentCulture) + dWert;
                oZeile.addOrSetMember(cSpalte, dSumme.ToString(CultureInfo.CurrentCulture), SqlDbType.Decimal);
            }
            return lZeilen;
        }

        public string BruttoFormel
        {
            get { return get("BruttoFormel", true); }
            set { set("BruttoFormel", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cSQL
        {
            get { return get("cSQL", true); }
            set { set("cSQL", value); }
        }

        public string cSpaltennameSeries
        {
            get { return get("cSpaltennameSeries", true); }
            set { set("cSpaltennameSeries", value); }
        }

        public string cSpaltennameX
        {
            get { return get("cSpaltennameX", true); }
            set { set("cSpaltennameX", value); }
        }

        public string cZeitraum
        {
            get { return get("cZeitraum", true); }
            set { set("cZeitraum", value); }
        }

        public Auswertungstyp kStatistikAuswertungstyp
        {
            get { return (Auswertungstyp)getInt("kStatistikAuswertungstyp"); }
            set { set("kStatistikAuswertungstyp", (int)value); }
        }

        public int kStatistikVorlage
        {
            get { return getInt("kStatistikVorlage"); }
            set { set("kStatistikVorlage", value); }
        }
    }
}
