/*
 * Drives evaluation templates through AuswertungsVorlageFactory.StarteAuswertung against a
 * FakeConnection. The connection answers every statement with rows of group, empty series and
 * value, and records each statement with its parameters. Each test then checks the captured SQL
 * text and parameters, or the MatrixList built from the answer. The Werte helper replaces the
 * static prireTec.DB.Verbindung for the duration of one evaluation and puts ConnectionFactory back
 * afterwards, so that global is changed while a test runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Statistik.Logik.Auswertung;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume.Dynamisch;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ZeitraumTemplates;
using CYLATRO.Statistik.Oeffentlich.Models;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The statistics engine's evaluation (its catalogue is chosen, README): a template's filters restrict the rows of its
    /// module, their values as parameters, while filters of other modules' rows are left aside; Top keeps the groups with
    /// the highest totals; "all data" gives every period of a date grouping its row.
    /// </summary>
    [TestFixture]
    public class StatistikAuswertungTests
    {
        /// <summary>
        /// Returns the result matrix together with the only statement the evaluation sent. Single()
        /// throws if the evaluation sends no statement or more than one, so every caller also
        /// checks that exactly one query was issued.
        /// </summary>
        private static (MatrixList Matrix, KeyValuePair<string, IDictionary<string, object>> Abfrage) Werte(StatistikAuswertungsVorlage vorlage, params (string Gruppe, decimal Wert)[] zeilen)
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // The seed row only sets up the three columns. Clearing it leaves exactly the
                // given rows, and a call without rows answers with an empty table.
                var table = drariLin.Tests.FakeConnection.Row("Gruppe", "x", "Serie", "", "Wert", 0m);
                table.Rows.Clear();
                foreach (var zeile in zeilen)
                    table.Rows.Add(zeile.Gruppe, "", zeile.Wert);
                return table;
            });
            // Every connection asked for during the call is this same fake, so all statements end
            // up in its one Statements list.
            prireTec.DB.Verbindung = () => fake;
            try
            {
                return (AuswertungsVorlageFactory.StarteAuswertung(vorlage), fake.Statements.Single());
            }
            finally
            {
                // Restoring inside finally means a throwing evaluation or a failing Single() still
                // leaves the real factory in place for later tests.
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void Filters_RestrictTheirModulesRows_AsParameters_OtherModulesFiltersAreLeftAside()
        {
            var vorlage = new StatistikAuswertungsVorlage(0) { Auswertungsformel = BaukastenAuswertungsModule.FindeFormel(1001) };
            vorlage.FilterList.Add(new AusgewaehlterFilter(BaukastenVerfuegbareFilter.BestellungFirmaFilter, new object[] { 2, 5 }, false));
            // Passing true as the third argument turns this filter into a NOT IN clause, as the
            // assertion below shows.
            vorlage.FilterList.Add(new AusgewaehlterFilter(BaukastenVerfuegbareFilter.KundenauswahlFilter, new object[] { 7 }, true));
            vorlage.FilterList.Add(new AusgewaehlterFilter(BaukastenVerfuegbareFilter.EinkaufLieferantFilter, new object[] { 3 }, false));

            var abfrage = Werte(vorlage).Abfrage;

            // Parameter names carry a number for each filter and an index for each value, so the
            // two values 2 and 5 become @Filter2_0 and @Filter2_1.
            Assert.That(abfrage.Key, Does.Contain("COUNT(DISTINCT Werte.Beleg)")
                .And.Contain("tBestellung.kFirma IN (@Filter2_0, @Filter2_1)")
                .And.Contain("tBestellung.tKunde_kKunde NOT IN (@Filter4_0)")
                .And.Not.Contain("kLieferant"));
            // The filter values are bound as parameters rather than written into the SQL.
            Assert.That(new[] { abfrage.Value["@Filter2_1"], abfrage.Value["@Filter4_0"] }, Is.EqualTo(new object[] { 5, 7 }));
        }

        [Test]
        public void Top_KeepsTheGroupsWithTheHighestTotals_AllData_GivesEveryPeriodItsRow()
        {
            var top = new StatistikAuswertungsVorlage(0)
            {
                Auswertungsformel = BaukastenAuswertungsModule.FindeFormel(1002),
                GewaehlteGruppierung = BaukastenAuswaehlbareFelder.Firma,
                SortierungsTyp = SortierungsTyp.Top,
                Anzahl = 1
            };
            // With Top and Anzahl 1, the totals 10 and 30 leave only the group whose total is 30.
            var firmen = Werte(top, ("Beispiel AG", 10m), ("Muster GmbH", 30m)).Matrix;
            Assert.That(firmen.Rows.Select(r => r.EindeutigeId), Is.EqualTo(new[] { "Muster GmbH" }));

            var tage = new StatistikAuswertungsVorlage(0)
            {
                Auswertungsformel = BaukastenAuswertungsModule.FindeFormel(1002),
                GewaehlteGruppierung = BaukastenAuswaehlbareFelder.Tag,
                AlleDatenAusgeben = true,
                BausteinZeitlicheEinschraenkung = new BausteinZeitlicheEinschraenkung(ZeitraumTemplateTyp.Dynamisch)
                {
                    DynamischerTyp = DynamischeTypen.LetztenN_TageAngefangenBeiHeute,
                    DynamischeAnzahl = 3
                }
            };
            var heute = DateTime.Today.ToString("yyyy-MM-dd");
            // The query answers only for today, yet the three-day range must still yield a row for
            // each of its days.
            var ergebnis = Werte(tage, (heute, 12m));
            Assert.That(ergebnis.Matrix.Rows.Select(r => r.EindeutigeId),
                Is.EqualTo(new[] { DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"), DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), heute }));
            // For DynamischeAnzahl 3 counted from today, the lower bound @Von is today minus 2
            // days.
            Assert.That(ergebnis.Abfrage.Value["@Von"], Is.EqualTo(DateTime.Today.AddDays(-2)));
            // Rows[2] is today, the last row in date order, and it carries the 12 that the query
            // returned.
            Assert.That(ergebnis.Matrix.GetWertOrDefault(ergebnis.Matrix.Rows[2], ergebnis.Matrix.Columns[1]), Is.EqualTo(12m));
        }
    }
}
