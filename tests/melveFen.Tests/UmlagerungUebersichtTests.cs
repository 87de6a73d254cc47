/*
 * Swaps the database connection for a fake that answers the count and page queries of a paged
 * list, then checks the transfer overview's query object. For each mode, GetListeSqlFrame writes
 * its conditions into the SQL frame and adds the filter values to the parameter list it is given.
 * One test lets a shown list view send that frame with its count and page statements. Another
 * reads the position parameters taken from a selected row. SetUp saves the real connection
 * factory, and TearDown puts it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Models.MVCModels.Umlagerung;
using NUnit.Framework;
using prireTec;
using talteNor.cylatroListViewEx;

namespace melveFen.Tests
{
    /// <summary>
    /// The warehouse area's transfer overview on a faked connection: a mode's query (what its model hands the list view)
    /// gives the list the frame with the filters' values as parameters, and the list (034's cylatroListViewEx, as the
    /// overview's list view loads it) sends them with its count and its page; the modes' conditions and the positions of
    /// the selected row. The models themselves do not load under mono (their interface returns a WPF control).
    /// </summary>
    [TestFixture]
    public class UmlagerungUebersichtTests
    {
        /// <summary>
        /// Keeps the real factory so TearDown can restore it and later fixtures do not reach the
        /// fake.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            _verbindung = DB.Verbindung;
            // The count query gets one row with nAnzahl 1, which becomes the list's size. The page
            // query gets one data row, and every other statement gets null.
            fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT COUNT(*) FROM", StringComparison.Ordinal))
                    return FakeConnection.Row("nAnzahl", 1);
                if (sql.StartsWith("WITH OuterResult", StringComparison.Ordinal))
                    return FakeConnection.Row("c0", "U-7", "kAuftrag", 12, "kUmlagerung", 4, "rownum", 1L);
                return null;
            });
            DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = _verbindung;
        }

        [Test]
        public void AusgehendeUmlagerungen_LoadWithTheFiltersAsParameters()
        {
            // Source warehouse 3 and the search U-7 should become the parameter values 3 and
            // "%U-7%". The KomplettLieferbar mode adds the deliverability condition and the
            // not-shipped status 2.
            var abfrage = new UmlagerungUebersichtAbfrage(UmlagerungUebersichtMode.AusgehendeUmlagerungenKomplettLieferbar) { QuellLagerId = 3, UmlagerungSuche = "U-7" };
            var parameter = new List<pelriTix>();

            using (var form = new Form())
            {
                var liste = new cylatroListViewEx { Dock = DockStyle.Fill, VirtualMode = true, View = View.Details, ListViewID = 411, ContextMenuStrip = new ContextMenuStrip() };
                form.Controls.Add(liste);
                form.Show();
                liste.setListViewHeader(new List<cylatroListViewExHeader> { new cylatroListViewExHeader(2, 0, "Umlagerung", "tAuftrag.cAuftragsNr") });
                liste.SQLOverFill.Add("tUmlagerung.kUmlagerung");
                // GetListeSqlFrame fills the parameter list as it builds the frame, so the array
                // on the next line must be taken after this call.
                liste.SQLFrame = abfrage.GetListeSqlFrame(parameter);
                liste.SQLParameters = parameter.ToArray();
                liste.refreshData();
                // The list view loads outside this call, so the test pumps messages until the page
                // statement has been recorded.
                Warten(() => fake.Statements.ToArray().Any(s => s.Key.StartsWith("WITH OuterResult", StringComparison.Ordinal)));

                // The count and the page statement must each carry every filter condition and
                // value; Last takes the most recent one of each.
                foreach (var anfang in new[] { "SELECT COUNT(*) FROM", "WITH OuterResult" })
                {
                    var statement = fake.Statements.ToArray().Last(s => s.Key.StartsWith(anfang, StringComparison.Ordinal));
                    Assert.That(statement.Key, Does.Contain("tUmlagerung.kQuellLager = @kFilterQuellLager")
                        .And.Contain("tAuftrag.cAuftragsNr LIKE @cUmlagerungSuche")
                        .And.Contain("tUmlagerung.nStatus <> @nVersendet")
                        .And.Contain("Lieferbarkeit.nLieferbar = Lieferbarkeit.nPositionen"));
                    Assert.That(new[] { statement.Value["@kFilterQuellLager"], statement.Value["@cUmlagerungSuche"], statement.Value["@nVersendet"] },
                        Is.EqualTo(new object[] { 3, "%U-7%", 2 }));
                }

                // The size comes from the fake's count of 1.
                Assert.That(liste.VirtualListSize, Is.EqualTo(1));
            }
        }

        [Test]
        public void Modes_SelectByTheirStates_AndTheFiltersAsParameters()
        {
            var versendet = new UmlagerungUebersichtAbfrage(UmlagerungUebersichtMode.AusgehendeUmlagerungenVersendet);
            // Versendet tests status equality and leaves out the deliverability check. No source
            // parameter is added because QuellLagerId is unset.
            Assert.That(Liste(versendet, out var werte), Does.Contain("tUmlagerung.nStatus = @nVersendet").And.Not.Contain("Lieferbarkeit.nLieferbar ="));
            Assert.That(werte, Does.ContainKey("@nVersendet").WithValue(2).And.Not.ContainKey("@kFilterQuellLager"));

            // The Alle mode adds no status condition at all.
            Assert.That(Liste(new UmlagerungUebersichtAbfrage(UmlagerungUebersichtMode.AusgehendeUmlagerungenAlle), out _), Does.Not.Contain("tUmlagerung.nStatus"));

            // Partly delivered incoming transfers filter on the order status 30 and on target
            // warehouse 5.
            var teilgeliefert = new UmlagerungUebersichtAbfrage(UmlagerungUebersichtMode.EingehendeUmlagerungenTeilgeliefert) { ZielLagerId = 5 };
            Assert.That(Liste(teilgeliefert, out werte), Does.Contain("tLieferantenBestellung.nStatus = @nStatus").And.Contain("tUmlagerung.kZielLager = @kFilterZielLager"));
            Assert.That(werte, Does.ContainKey("@nStatus").WithValue(30).And.ContainKey("@kFilterZielLager").WithValue(5));

            // The article search " A-1 " is trimmed and wrapped in % to give "%A-1%", next to the
            // statuses 20, 30 and 50.
            var nichtVersendet = new UmlagerungUebersichtAbfrage(UmlagerungUebersichtMode.EingehendeUmlagerungenNichtversendet) { ArtikelSuche = " A-1 " };
            Assert.That(Liste(nichtVersendet, out werte), Does.Contain("tUmlagerung.nStatus <> @nVersendet"));
            Assert.That(new[] { werte["@nInBearbeitung"], werte["@nTeilgeliefert"], werte["@nUeberfaellig"], werte["@cArtikelSuche"] }, Is.EqualTo(new object[] { 20, 30, 50, "%A-1%" }));
        }

        [Test]
        public void Positionen_AreThoseOfTheSelectedRow()
        {
            // One row holds every key a mode could ask for, so each mode's assertion shows which
            // of them it reads.
            var zeile = new cylatroObject();
            zeile.AddVirtualProperty("kUmlagerung", 4);
            zeile.AddVirtualProperty("kPickliste", 9);
            zeile.AddVirtualProperty("kArtikel", 17);
            zeile.AddVirtualProperty("kStreckenLager", 6);

            Assert.That(Positionen(UmlagerungUebersichtMode.AusgehendeUmlagerungenAlle, zeile), Does.ContainKey("@kUmlagerung").WithValue(4));
            Assert.That(Positionen(UmlagerungUebersichtMode.EingehendeUmlagerungenAlle, zeile), Does.ContainKey("@kUmlagerung").WithValue(4));
            Assert.That(Positionen(UmlagerungUebersichtMode.Picklisten, zeile), Does.ContainKey("@kPickliste").WithValue(9));
            Assert.That(Positionen(UmlagerungUebersichtMode.StreckenlagerWare, zeile), Does.ContainKey("@kArtikel").WithValue(17).And.ContainKey("@kStreckenLager").WithValue(6));
        }

        /// <summary>
        /// Builds the frame without a list view and returns the parameters keyed by name; a
        /// duplicate name would make ToDictionary throw.
        /// </summary>
        private static string Liste(UmlagerungUebersichtAbfrage abfrage, out Dictionary<string, object> werte)
        {
            var parameter = new List<pelriTix>();
            string frame = abfrage.GetListeSqlFrame(parameter);
            werte = parameter.ToDictionary(p => p.ParameterName, p => p.Wert);
            return frame;
        }

        private static Dictionary<string, object> Positionen(UmlagerungUebersichtMode mode, cylatroObject zeile)
        {
            var parameter = new List<pelriTix>();
            // The frame is thrown away; only the parameters taken from Auswahl are checked.
            new UmlagerungUebersichtAbfrage(mode) { Auswahl = zeile }.GetPositionenSqlFrame(parameter);
            return parameter.ToDictionary(p => p.ParameterName, p => p.Wert);
        }

        /// <summary>
        /// Checks the condition every 20 ms for at most 20 seconds. On timeout it returns quietly
        /// and leaves the failure to the assertions that follow.
        /// </summary>
        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(20);
            while (!bedingung() && DateTime.Now < ende)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
