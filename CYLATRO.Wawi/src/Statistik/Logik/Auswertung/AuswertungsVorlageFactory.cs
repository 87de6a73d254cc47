/*
 * Builds the result matrix of a statistics template. It takes the period from the template's time
 * restriction, turns the filter keys into generated parameters, and runs one grouped SQL query
 * that yields a group, a series and an aggregated value per row. It then sets up the groups in
 * memory, optionally filled with every period and sorted or cut to the first N. It builds one
 * matrix row per group and one value column per series. Ausdruck writes the SQL text of the group
 * and series, and Perioden must produce the same text so its periods merge with the groups from
 * the query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Statistik.Datenzugriffsschicht.Datentypen;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Columns;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Zellen;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl;
using CYLATRO.Statistik.Oeffentlich.Models;
using prireTec;

namespace CYLATRO.Statistik.Logik.Auswertung
{
    /// <summary>
    /// Runs a template against the database: the formula over its module's rows in the period, restricted by the
    /// template's filters (values as parameters), a row per group and a column per series.
    /// </summary>
    public static class AuswertungsVorlageFactory
    {
        public static MatrixList StarteAuswertung(StatistikAuswertungsVorlage vorlage)
        {
            var formel = vorlage.Auswertungsformel ?? throw new InvalidOperationException("Die Vorlage '" + vorlage.Name + "' hat keine Formel.");
            var modul = formel.Modul;
            var von = vorlage.BausteinZeitlicheEinschraenkung.Von(DateTime.Today);
            var bis = vorlage.BausteinZeitlicheEinschraenkung.Bis(DateTime.Today);
            // @Bis is one day past bis and the condition uses <, so the whole last day counts:
            // with bis = 31 March, rows up to 31 March 23:59 are included.
            var parameter = new List<pelriTix> { new pelriTix("@Von", von), new pelriTix("@Bis", bis.AddDays(1)) };
            var bedingung = modul.Datumsspalte + " >= @Von AND " + modul.Datumsspalte + " < @Bis";
            // A filter with no chosen keys, or one the module has no column for, does not restrict
            // anything.
            foreach (var filter in vorlage.FilterList.Where(f => f.Werte.Count > 0 && modul.Filterspalten.ContainsKey(f.Filter)))
            {
                // The prefix uses the current parameter count, so each filter gets distinct names:
                // the first filter sees 2 (@Von and @Bis) and gets "Filter2_"; if it adds three
                // values, the next one gets "Filter5_".
                var werte = DB.CreateAnonymousParameters("Filter" + parameter.Count + "_", filter.Werte).ToList();
                parameter.AddRange(werte);
                bedingung += " AND " + modul.Filterspalten[filter.Filter] + (filter.Ausschliessen ? " NOT IN (" : " IN (") + string.Join(", ", werte.Select(p => p.Name)) + ")";
            }

            // The inner query maps each module row to its group, series, document and value; the
            // outer query applies the formula's aggregate per group and series pair.
            var daten = DB.getDataRows(
                "SELECT Werte.Gruppe, Werte.Serie, " + formel.Aggregat + " AS Wert FROM (SELECT "
                + Ausdruck(vorlage.GewaehlteGruppierung, modul) + " AS Gruppe, " + Ausdruck(vorlage.GewaehlteAuffaecherung, modul) + " AS Serie, "
                + modul.Belegspalte + " AS Beleg, " + modul.Wertausdruck + " AS Wert FROM " + modul.Quelle + " WHERE " + bedingung
                + ") AS Werte GROUP BY Werte.Gruppe, Werte.Serie ORDER BY Werte.Gruppe, Werte.Serie", parameter.ToArray());

            // A NULL aggregate becomes 0, and a NULL group or series becomes empty text.
            var zeilen = daten.Rows.Cast<DataRow>()
                .Select(zeile => (Gruppe: zeile["Gruppe"]?.ToString() ?? string.Empty, Serie: zeile["Serie"]?.ToString() ?? string.Empty,
                    Wert: zeile["Wert"] is DBNull ? 0m : Convert.ToDecimal(zeile["Wert"])))
                .ToList();

            var gruppen = zeilen.Select(z => z.Gruppe).Distinct().ToList();
            if (vorlage.AlleDatenAusgeben)
            {
                // This adds periods that have no data. Ordinal order is chronological because the
                // texts are yyyy-MM-dd, yyyy-MM or yyyy. For grouping by company, Perioden yields
                // nothing.
                gruppen = gruppen.Union(Perioden(vorlage.GewaehlteGruppierung.Gruppierungsspalte, von, bis)).OrderBy(g => g, StringComparer.Ordinal).ToList();
            }

            if (vorlage.SortierungsTyp != SortierungsTyp.Keine)
            {
                // Each group's sum covers all its series. For example, with sums A=5, B=9, C=2,
                // Top and Anzahl 2 keep B then A, while the other sort type keeps C then A.
                var summen = gruppen.ToDictionary(g => g, g => zeilen.Where(z => z.Gruppe == g).Sum(z => z.Wert));
                var sortiert = vorlage.SortierungsTyp == SortierungsTyp.Top ? gruppen.OrderByDescending(g => summen[g]) : gruppen.OrderBy(g => summen[g]);
                gruppen = sortiert.Take(vorlage.Anzahl).ToList();
            }

            // A row's index is its position after sorting and cutting.
            var rows = gruppen.Select((gruppe, index) => new MatrixRow(gruppe, index)).ToList();
            var gruppierung = new MatrixGruppierungsColumn(vorlage.GewaehlteGruppierung.Name, new Spalteninfo(vorlage.GewaehlteGruppierung.Name, SpaltenDatenTyp.Text),
                gruppen.Select(g => (IMatrixZelle)new MatrixZelle(g, g)), rows);
            var serien = zeilen.Select(z => z.Serie).Distinct().ToList();
            // Without any query rows there is still one value column, named after the formula.
            if (serien.Count == 0)
            {
                serien.Add(string.Empty);
            }

            // A series of empty text, as when nothing is fanned out, takes the formula's name.
            // Values of groups dropped by the cut are left out.
            var spalten = serien.Select((serie, index) => new MatrixWerteColumn(
                new Spalteninfo(serie.Length == 0 ? formel.Name : serie, formel.Datentyp), index + 1,
                zeilen.Where(z => z.Serie == serie && gruppen.Contains(z.Gruppe)).Select(z => (IMatrixZelle)new MatrixZelle(z.Gruppe, z.Wert)), rows));
            return new MatrixList(rows, gruppierung, spalten.ToList());
        }

        /// <summary>The SQL expression of a field over the module's rows, text that sorts as the field does.</summary>
        private static string Ausdruck(BausteinAuswahlFeld feld, BausteinAuswertungsModul modul)
        {
            // A missing field counts as Keine, and its constant empty text puts all rows into one
            // group or series.
            switch (feld?.Gruppierungsspalte ?? Gruppierungsspalte.Keine)
            {
                case Gruppierungsspalte.Tag:
                    // CONVERT style 23 gives yyyy-mm-dd; NVARCHAR(10) keeps the whole day, while
                    // NVARCHAR(7) cuts it to yyyy-mm.
                    return "CONVERT(NVARCHAR(10), " + modul.Datumsspalte + ", 23)";
                case Gruppierungsspalte.Monat:
                    return "CONVERT(NVARCHAR(7), " + modul.Datumsspalte + ", 23)";
                case Gruppierungsspalte.Jahr:
                    return "CONVERT(NVARCHAR(4), YEAR(" + modul.Datumsspalte + "))";
                case Gruppierungsspalte.Firma:
                    // A row whose company is not found groups under empty text.
                    return "ISNULL((SELECT tFirma.cName FROM dbo.tFirma WHERE tFirma.kFirma = " + modul.Firmaspalte + "), N'')";
                default:
                    return "N''";
            }
        }

        /// <summary>Every period of a date field from the first to the last day, as <see cref="Ausdruck"/> writes it.</summary>
        private static IEnumerable<string> Perioden(Gruppierungsspalte spalte, DateTime von, DateTime bis)
        {
            switch (spalte)
            {
                case Gruppierungsspalte.Tag:
                    // bis is included: von 2 Jan and bis 4 Jan yield three days.
                    for (var tag = von.Date; tag <= bis; tag = tag.AddDays(1))
                        yield return tag.ToString("yyyy-MM-dd");
                    break;
                case Gruppierungsspalte.Monat:
                    // The loop starts on the first of von's month, so a partly covered first month
                    // is still listed.
                    for (var monat = new DateTime(von.Year, von.Month, 1); monat <= bis; monat = monat.AddMonths(1))
                        yield return monat.ToString("yyyy-MM");
                    break;
                case Gruppierungsspalte.Jahr:
                    for (var jahr = von.Year; jahr <= bis.Year; jahr++)
                        yield return jahr.ToString();
                    break;
            }
        }
    }
}
