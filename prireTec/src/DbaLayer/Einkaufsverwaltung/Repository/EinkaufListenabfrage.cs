using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Einkaufsverwaltung;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository
{
    /// <summary>
    /// The query of a purchasing list: its columns and tables, the conditions its filter adds with their parameters,
    /// and, for a custom list, the user's own query, joined by the list's key, whose further columns the rows carry as
    /// overfill columns.
    /// </summary>
    internal class EinkaufListenabfrage
    {
        private readonly string _spalten;
        private readonly string _tabellen;
        private readonly string _schluessel;
        private readonly List<string> _bedingungen = new List<string>();
        private readonly List<pelriTix> _parameter = new List<pelriTix>();

        /// <param name="spalten">The list's columns; the first is its key, named as <paramref name="schluessel"/>.</param>
        public EinkaufListenabfrage(string spalten, string tabellen, string schluessel)
        {
            _spalten = spalten;
            _tabellen = tabellen;
            _schluessel = schluessel;
        }

        /// <summary>Adds a condition and its value, as the parameter @p0, @p1, … (named in the condition by {0}).</summary>
        public EinkaufListenabfrage Wo(string bedingung, object wert)
        {
            var name = "@p" + _parameter.Count;
            _parameter.Add(new pelriTix(name, wert ?? DBNull.Value));
            _bedingungen.Add(string.Format(bedingung, name));
            return this;
        }

        /// <summary>Adds a condition without a value.</summary>
        public EinkaufListenabfrage Wo(string bedingung)
        {
            _bedingungen.Add(bedingung);
            return this;
        }

        /// <summary>
        /// Adds a search when it has text: the columns of the fields chosen in it (none chosen: <paramref name="spalten"/>)
        /// compared with its text, within <paramref name="rahmen"/>, which names that comparison {0}.
        /// </summary>
        public EinkaufListenabfrage Suche(SearchParameter suche, string rahmen, params string[] spalten)
        {
            if (suche == null || suche.IsEmpty)
                return this;
            var name = "@p" + _parameter.Count;
            _parameter.Add(new pelriTix(name, suche.LikePattern));
            var vergleich = "(" + string.Join(" OR ", (suche.Fields.Count > 0 ? suche.Fields.Select(feld => feld.Spalte) : spalten).Select(spalte => spalte + " LIKE " + name)) + ")";
            _bedingungen.Add(rahmen.Replace("{0}", vergleich));
            return this;
        }

        /// <summary>Adds the period: rows whose date column lies in it.</summary>
        public EinkaufListenabfrage Zeitraum(EinkaufZeitraum zeitraum, string datum)
        {
            if (zeitraum?.Von != null)
                Wo(datum + " >= {0}", zeitraum.Von.Value);
            if (zeitraum?.Bis != null)
                Wo(datum + " <= {0}", zeitraum.Bis.Value);
            return this;
        }

        /// <summary>
        /// Runs the query, joined to the user's own query when there is one, and makes a row of each line with
        /// <paramref name="zeile"/>; the further columns of the user's query go to the row's overfill columns.
        /// </summary>
        public List<T> Lesen<T>(string customSql, string sortierung, Func<DataRow, T> zeile) where T : EinkaufListenzeile
        {
            var eigene = !string.IsNullOrWhiteSpace(customSql);
            var sql = "SELECT " + _spalten + (eigene ? ", NULL AS CustomQueryStart, CustomQuery.*" : string.Empty)
                      + " FROM " + _tabellen
                      + (eigene ? " JOIN (" + customSql + ") AS CustomQuery ON CustomQuery." + _schluessel.Split('.').Last() + " = " + _schluessel : string.Empty)
                      + (_bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", _bedingungen) : string.Empty)
                      + (sortierung != null ? " ORDER BY " + sortierung : string.Empty);
            var tabelle = DB.getDataRows(sql, _parameter.ToArray());
            var liste = new List<T>();
            if (tabelle == null)
                return liste;

            var anzahlEigene = eigene ? tabelle.Columns.IndexOf("CustomQueryStart") + 1 : tabelle.Columns.Count;
            foreach (DataRow row in tabelle.Rows)
            {
                var ergebnis = zeile(row);
                for (var i = anzahlEigene; eigene && i < tabelle.Columns.Count; i++)
                {
                    ergebnis.Zusatzspalten[tabelle.Columns[i].ColumnName] = row.IsNull(i) ? null : row[i];
                }
                liste.Add(ergebnis);
            }

            return liste;
        }

        public static string Text(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToString(row[spalte]) : string.Empty;

        public static int Zahl(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToInt32(row[spalte]) : 0;

        public static int? ZahlOderNull(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToInt32(row[spalte]) : (int?)null;

        public static decimal Betrag(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToDecimal(row[spalte]) : 0m;

        public static decimal? BetragOderNull(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToDecimal(row[spalte]) : (decimal?)null;

        public static bool Ja(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) && Convert.ToInt32(row[spalte]) != 0;

        public static DateTime? Datum(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToDateTime(row[spalte]) : (DateTime?)null;
    }
}
