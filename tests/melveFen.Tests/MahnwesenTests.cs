/*
 * Exercises the dunning run, the workflow action that starts it and the dunning forms against a
 * FakeConnection built anew for each test. The fake answers by the start of the SQL: three dunning
 * levels; two open items, invoice 10 at level 1 and invoice 11 under dunning stop; invoice rows
 * whose valuta date depends on the key; one reminder for the history; empty TOP 0 layouts for the
 * tables that rows are added to; one workflow holding a single dunning action; a count of 1; and
 * key 77 for every INSERT. Each test then reads back what was inserted or sent through the fake's
 * Inserted, Sent and Statements. TearDown puts back the real connection factory.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using drariLin.Tests;
using melveFen.Forms.Mahnwesen.Mahnhistorie;
using melveFen.Forms.Mahnwesen.Mahnlauf;
using melveFen.Forms.Mahnwesen.Mahnstufen;
using melveFen.Forms.Mahnwesen.OffenePosten;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Core.Aktionen;
using melveFen.Workflows.Services;
using melveFen.WawiKern;
using melveFen.Classes.CppConnector;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using melveFen.Workflows.Konfiguration;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The dunning (Forms/Mahnwesen): the dunning run dunns an open item at its next level and keeps it in the invoice's
    /// history; the open items, the history and the levels' configuration show and keep their records.
    /// </summary>
    [TestFixture]
    public class MahnwesenTests
    {
        private FakeConnection _fake;

        [SetUp]
        public void SetUp()
        {
            _fake = new FakeConnection((sql, parameters) =>
            {
                // Levels 1 and 2 belong to firm 0 and customer group 0, while level 3 is firm 2's
                // first level, so the levels form the two groups that the configuration form is
                // expected to list.
                if (sql.StartsWith("SELECT * FROM tMahnstufe"))
                    return Tabelle(new[] { "kMahnstufe", "kFirma", "kKundengruppe", "nStufe", "cName", "nZahlungsfrist", "nKarenzzeit", "fGebuehrPauschal", "fVerzugszinssatz" },
                        new object[] { 1, 0, 0, 1, "Zahlungserinnerung", 14, 3, 0m, 0m },
                        new object[] { 2, 0, 0, 2, "1. Mahnung", 7, 3, 5m, 10m },
                        new object[] { 3, 2, 0, 1, "Erinnerung Firma 2", 10, 0, 0m, 0m });
                // When the query carries @kRechnung, Zeilen keeps only that invoice's row;
                // otherwise both open items come back.
                if (sql.StartsWith("SELECT * FROM lvOffenePosten"))
                    return Zeilen(parameters.ContainsKey("@kRechnung") ? parameters["@kRechnung"] : null, Tabelle(new[] { "kRechnung", "cRechnungsNr", "cKundenNr", "cName", "dZahlungsziel", "fBrutto", "fOffen", "kMahnstufe", "nMahnstufe", "nMahnstopp" },
                        new object[] { 10, "RE-10", "K-1", "Anna Schmidt", new DateTime(2024, 1, 1), 119m, 100m, 1, 1, 0 },
                        new object[] { 11, "RE-11", "K-2", "Bernd Maier", new DateTime(2024, 1, 5), 50m, 50m, 0, 0, 1 }));
                // Invoice 12 is valued today and every other key on 1 January 2024, each with 14
                // days to pay, so only invoice 12 is still within its target.
                if (sql.StartsWith("SELECT * FROM tRechnung WHERE"))
                    return FakeConnection.Row("kRechnung", parameters["@pk0"], "kFirma", 0, "kKundenGruppe", 0, "tBestellung_kBestellung", 0,
                        "dValutadatum", Equals(parameters["@pk0"], 12) ? DateTime.Today : new DateTime(2024, 1, 1), "nZahlungszielTage", 14);
                if (sql.StartsWith("SELECT tZahlungserinnerung.*"))
                    return Tabelle(new[] { "kZahlungsErinnerung", "cMahnstufe", "dMahndatum", "fGebuehr", "cBenutzer" }, new object[] { 4, "1. Mahnung", new DateTime(2024, 1, 20), 5m, "admin" });
                // TOP 0 queries only supply the column layouts of new rows; the fake answers every
                // INSERT with k = 77, which the run is expected to use as the new key.
                if (sql == "SELECT TOP 0 * FROM tMahnung")
                    return Tabelle(new[] { "kMahnung", "kRechnung", "nStufe", "kSprache", "kFirma" });
                if (sql == "SELECT TOP 0 * FROM tZahlungserinnerung")
                    return Tabelle(new[] { "kZahlungsErinnerung", "kRechnung", "kMahnstufe", "kMahnung", "dMahndatum", "dZahlungsziel", "dZahlungsfrist", "fBrutto", "fGebuehr", "kBenutzer", "dErstellt", "cKommentar" });
                if (sql == "SELECT TOP 0 * FROM tMahnstufe")
                    return Tabelle(new[] { "kMahnstufe", "kFirma", "kKundengruppe", "nStufe", "cName", "nZahlungsfrist", "nKarenzzeit", "fGebuehrPauschal", "fVerzugszinssatz" });
                // Only object 8 gets a workflow, key 5, with whatever event was asked for echoed
                // back; its action row holds a serialized cylatroAktionMahnungErstellen, so
                // loading the workflow yields the dunning action.
                if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameters["@nObjekt"] == 8)
                    return FakeConnection.Row("kWorkflow", 5, "cName", "Mahnen", "nObjekt", 8, "nEvent", parameters["@nEvent"], "nPos", 1);
                if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow"))
                    return FakeConnection.Row("kWorkflowAktion", 6, "kWorkflow", 5, "nPos", 1,
                        "cAktion", new WorkflowActionFactory().SerializeAktion(new cylatroAktionMahnungErstellen()));
                if (sql.StartsWith("SELECT TOP 0 * FROM tWorkflowLog"))
                    return FakeConnection.Row("kWorkflowLog", 0, "kWorkflow", 0, "kWorkflowAktion", 0, "kObjektPk", 0, "kBenutzer", 0,
                        "dDatum", DateTime.Now, "cLog", "", "cArbeitsplatz", "", "cObjectId", "", "nTyp", 0, "uniqueId", "");
                if (sql.StartsWith("SELECT COUNT(*)"))
                    return FakeConnection.Row("n", 1);
                // Any query not matched above gets null.
                return sql.StartsWith("INSERT INTO") ? FakeConnection.Row("k", 77) : null;
            });
            prireTec.DB.Verbindung = () => _fake;
        }

        [TearDown]
        public void TearDown()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void CreateMahnung_DunsTheOpenItemAtItsNextLevel_AndLeavesOneWithDunningStop()
        {
            Assert.That(MahnlaufController.CreateMahnung(new[] { 10 }, OffenePostenListView.ExportTyp.Keiner, new DateTime(2024, 1, 31)), Is.True);

            // Invoice 10 stands at level 1, so the run is expected to use level 2 and to link the
            // reminder to the new tMahnung row, key 77.
            Assert.That(Convert.ToInt32(_fake.Inserted("tMahnung", "nStufe")), Is.EqualTo(2));
            Assert.That(Convert.ToInt32(_fake.Inserted("tZahlungserinnerung", "kMahnstufe")), Is.EqualTo(2));
            Assert.That(Convert.ToInt32(_fake.Inserted("tZahlungserinnerung", "kMahnung")), Is.EqualTo(77));
            // 5.00 flat and 10 % a year on 100.00 for the 30 days past the payment target.
            Assert.That(Convert.ToDecimal(_fake.Inserted("tZahlungserinnerung", "fGebuehr"), CultureInfo.InvariantCulture), Is.EqualTo(5.82m));
            // The expected fee matches 5.00 + 100.00 × 0.10 × 30 / 365 = 5.82; the deadline is the
            // dunning date, 31 January, plus level 2's 7 days.
            Assert.That(Convert.ToDateTime(_fake.Inserted("tZahlungserinnerung", "dZahlungsfrist"), CultureInfo.InvariantCulture), Is.EqualTo(new DateTime(2024, 2, 7)));

            // The count is taken before the call on invoice 11, so an unchanged count afterwards
            // shows that the item under dunning stop writes nothing and returns false.
            int geschrieben = _fake.Statements.Count(statement => statement.Key.StartsWith("INSERT INTO"));
            Assert.That(MahnlaufController.CreateMahnung(11, OffenePostenListView.ExportTyp.Keiner), Is.False);
            Assert.That(_fake.Statements.Count(statement => statement.Key.StartsWith("INSERT INTO")), Is.EqualTo(geschrieben));
        }

        [Test]
        public void MahnungErstellenAktion_DunsOnlyTheInvoicesPastTheirDeadline()
        {
            // Invoice 10 was due in January 2024; invoice 12 is dated today with 14 days to pay.
            Assert.That(new cylatroAktionMahnungErstellen().MahnlaufStarten(new[] { 10, 12 }, OffenePostenListView.ExportTyp.Keiner), Is.True);

            // A single tMahnung insert, for invoice 10, is expected, because invoice 12's target
            // of today plus 14 days has not passed.
            Assert.That(_fake.Sent("INSERT INTO tMahnung (").Count, Is.EqualTo(1));
            Assert.That(Convert.ToInt32(_fake.Inserted("tMahnung", "kRechnung")), Is.EqualTo(10));
        }

        [Test]
        public void MahnungErstellenAktion_RunsOnTheInvoiceOfItsWorkflow()
        {
            WawiKernStartup.Run(0, false);

            // A manual workflow on invoice 10, as the main program's context menu starts one (CYLATRO_ExecuteCustomWorkflow).
            new CustomWorkflowService(WorkflowObjectId.Rechnung).ExecuteCustomWorkflow(601, new[] { 10 });
            CppHooks.Instance.ValidateClosing();

            // The fake answers the workflow query for object 8 whatever the event, so the custom
            // workflow is expected to load workflow 5's action and dun invoice 10.
            Assert.That(_fake.Sent("SELECT * FROM tWorkflowAktion").Single()["@kWorkflow"], Is.EqualTo(5));
            Assert.That(Convert.ToInt32(_fake.Inserted("tMahnung", "kRechnung")), Is.EqualTo(10));
        }

        [Test]
        public void MahnungErstellenKonfigurator_ShowsTheActionsOutput_AndWritesTheChoiceBack()
        {
            var aktion = new cylatroAktionMahnungErstellen { ExportTyp = (int)OffenePostenListView.ExportTyp.Mailen };
            using (var konfigurator = new cylatroAktionMahnungErstellenKonfigurator(new evneRel(), aktion))
            {
                // The configurator is expected to start from the action's export type.
                Assert.That(konfigurator.ExportTyp, Is.EqualTo((int)OffenePostenListView.ExportTyp.Mailen));
                konfigurator.ExportTyp = (int)OffenePostenListView.ExportTyp.Drucken;
            }

            // The check runs after the using block, so the write-back may happen on set or on
            // disposal.
            Assert.That(aktion.ExportTyp, Is.EqualTo((int)OffenePostenListView.ExportTyp.Drucken));
        }

        [Test]
        public void OffenePostenAndMahnlauf_ShowTheOpenItems_AndTheSearchNarrowsThem()
        {
            using (var view = new OffenePostenView { ViewModel = new OffenePostenViewModel() })
            {
                // The filter data is loaded to completion before Show, so the count below does not
                // race the asynchronous load.
                view.LoadFilterDataAsync().Wait();
                view.Show();
                var liste = (ListView)view.Controls.Find("lvOffenePosten", true)[0];
                Assert.That(liste.Items.Count, Is.EqualTo(2));

                // "maier" in lower case is expected to match only "Bernd Maier", so the search
                // ignores case.
                view.Controls.Find("txtSuche", true)[0].Text = "maier";
                Assert.That(liste.Items.Count, Is.EqualTo(1));
            }

            using (var mahnlauf = new MahnlaufForm())
            {
                mahnlauf.Show();
                // The dunning run form is expected to list both items, the one under dunning stop
                // included.
                Assert.That(((ListView)mahnlauf.Controls.Find("lvOffenePosten", true)[0]).Items.Count, Is.EqualTo(2));
            }
        }

        [Test]
        public void Mahnhistorie_ShowsTheDunningsOfTheInvoice()
        {
            using (var form = new MahnhistorieForm(10))
            {
                form.Show();
                Assert.That(((ListView)form.Controls.Find("lvMahnungen", true)[0]).Items.Count, Is.EqualTo(1));
                // The history query is expected to carry the invoice key as @kRechnung.
                Assert.That(_fake.Sent("SELECT tZahlungserinnerung.*").Single()["@kRechnung"], Is.EqualTo(10));
            }
        }

        [Test]
        public void Mahnstufen_ANewLevelOfTheGroupIsSavedAfterItsLast()
        {
            using (var form = new MahnstufenKonfigurationForm())
            {
                form.Show();
                var gruppen = (ListView)form.Controls.Find("lvGruppen", true)[0];
                Assert.That(gruppen.Items.Count, Is.EqualTo(2));
                // The first group, firm 0 with customer group 0, ends at level 2, so the new level
                // is expected as nStufe 3 for firm 0.
                gruppen.Items[0].Selected = true;
                ((Button)form.Controls.Find("btnAnlegen", true)[0]).PerformClick();
                ((Button)form.Controls.Find("btnSpeichern", true)[0]).PerformClick();
            }

            Assert.That(Convert.ToInt32(_fake.Inserted("tMahnstufe", "nStufe")), Is.EqualTo(3));
            Assert.That(Convert.ToInt32(_fake.Inserted("tMahnstufe", "kFirma")), Is.EqualTo(0));
        }

        /// <summary>The rows of the table, or only that of the invoice.</summary>
        private static DataTable Zeilen(object kRechnung, DataTable tabelle)
        {
            // Rows are gathered into a list before removal, because the Rows collection cannot be
            // changed while it is enumerated; Equals compares boxed values, so the parameter must
            // have the column's type, int, to match.
            if (kRechnung != null)
                tabelle.Rows.Cast<DataRow>().Where(zeile => !zeile["kRechnung"].Equals(kRechnung)).ToList().ForEach(tabelle.Rows.Remove);
            return tabelle;
        }

        private static DataTable Tabelle(string[] spalten, params object[][] zeilen)
        {
            var table = new DataTable();
            for (int i = 0; i < spalten.Length; i++)
                table.Columns.Add(spalten[i], zeilen.Length > 0 ? zeilen[0][i].GetType() : typeof(string));
            foreach (var zeile in zeilen)
                table.Rows.Add(zeile);
            return table;
        }
    }
}
