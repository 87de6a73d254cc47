/*
 * Tests the sync log viewer's data source and its POS and SCX entry controls against a
 * FakeConnection whose responder answers according to how each SQL statement starts or what it
 * contains. Each test points prireTec.DB.Verbindung at its fake and builds a LogViewerDataSource.
 * It then checks both what the data source returns and which parameters it sent, read back through
 * Sent and Statements. The controls are hosted in a plain Form, and Warten pumps messages until
 * they have filled. TearDown restores the connection factory and resets the Verbindungsstand taken
 * in SetUp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Logging;
using melveFen.Forms.Logging.Controls.Pos;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The sync log viewer (Forms/Logging): its data source as LogViewer.Run creates it (the sessions of Sync.tLogsitzung by
    /// kind) and the POS entries' view that its tree shows for a chosen session. Its window hosts a WPF ElementHost, which
    /// mono has not, so the tree itself does not open here.
    /// </summary>
    [TestFixture]
    public class SyncLogViewerTests
    {
        /// <summary>
        /// Taken before each test and reset with Zuruecksetzen after it.
        /// </summary>
        private Verbindungsstand _stand;

        [SetUp]
        public void Anmelden()
        {
            // The shop sync's entries open their own connection on the login's connection string (not opened here).
            _stand = new Verbindungsstand();
            prireTec.DB.conString = "Data Source=fake;Initial Catalog=eazybusiness";
        }

        [TearDown]
        public void Abmelden()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        /// <summary>
        /// Sessions in the shape the tLogsitzung query returns them. Both rows belong to user 3,
        /// Berta.
        /// </summary>
        private static DataTable Sitzungen()
        {
            var sitzungen = new DataTable();
            foreach (var spalte in new[] { "kLogsitzung", "nTyp", "kBenutzer" })
                sitzungen.Columns.Add(spalte, typeof(int));
            sitzungen.Columns.Add("nStatus", typeof(int));
            sitzungen.Columns.Add("cBenutzername", typeof(string));
            sitzungen.Columns.Add("dStart", typeof(DateTime));
            sitzungen.Columns.Add("dEnde", typeof(DateTime));
            // A finished POS sync and a shop sync still running (no status).
            sitzungen.Rows.Add(21, (int)LogsitzungTyp.POS, 3, 16, "Berta", DateTime.UtcNow.AddHours(-2), DateTime.UtcNow.AddHours(-1));
            sitzungen.Rows.Add(22, (int)LogsitzungTyp.DBES, 3, DBNull.Value, "Berta", DateTime.UtcNow.AddMinutes(-3), DBNull.Value);
            return sitzungen;
        }

        [Test]
        public void LogViewer_ListsTheSyncSessionsByKind_AndTheChosenPosSessionsEntries()
        {
            // Answers the sessions query, answers the entries count with 1, and answers the
            // entries query with one POS warning of session 21. Any other statement gets null.
            var fake = new FakeConnection((sql, parameters) =>
                sql.Contains("FROM Sync.tLogsitzung") ? Sitzungen()
                : sql.StartsWith("SELECT COUNT(*) FROM Sync.tLogeintrag") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT * FROM Sync.tLogeintrag") ? FakeConnection.Row("kLogeintrag", 5, "kLogsitzung", 21, "dZeitpunkt", DateTime.UtcNow.AddMinutes(-90),
                    "nSchweregrad", (int)LogeintragSchweregrad.Warning, "nQuelle", 2, "kShop", 1, "cMeldung", "Bon 4711 ohne Zahlungsart", "nErweiterterInhalt", 1,
                    "cErweiterteMeldung", "{\"bon\":4711}", "nLimit", 100)
                : null);
            prireTec.DB.Verbindung = () => fake;
            // As LogViewer.Run(shopTyp) builds its data source.
            var dataSource = new LogViewerDataSource();
            dataSource.SetFirstSitzungByShopTyp(ShopTyp.UX);

            var pos = dataSource.PosSitzungen.Single();
            Assert.That(pos.Id, Is.EqualTo(21));
            Assert.That(pos.Status, Is.EqualTo(LogsitzungStatus.Successfull));
            Assert.That(pos.Benutzername, Is.EqualTo("Berta"));
            var dbes = dataSource.DbesSitzungen.Single();
            // The shop sync has neither a status nor an end, so it reads as running with status
            // Unknown.
            Assert.That(dbes.IsRunning && dbes.Status == LogsitzungStatus.Unknown, Is.True);
            Assert.That(dataSource.ScxSitzungen.Concat(dataSource.ConnectorSitzungen), Is.Empty);

            // The tree's node of the POS session hands its session to the entries' filter and shows the POS view.
            dataSource.PosEinträge.Filter.Sitzung = pos.Entity;
            using (var form = new Form())
            using (var control = new PosLogeintragControl { Dock = DockStyle.Fill })
            {
                form.Controls.Add(control);
                control.DataSource = dataSource.PosEinträge;
                form.Show();
                var liste = form.Controls.Find("lvEinträge", true).OfType<ListView>().Single();
                // The list is filled only once further messages are processed, so the test pumps
                // until the entry appears.
                Warten(() => liste.Items.Count > 0);

                Assert.That(liste.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text),
                    Has.Member("Bon 4711 ohne Zahlungsart").And.Member("{\"bon\":4711}").And.Member("100"));
            }
            // The last entries query carries the chosen session 21 and, with no severity chosen in
            // the filter, Info.
            var abfrage = fake.Sent("SELECT * FROM Sync.tLogeintrag").Last();
            Assert.That(abfrage["@kLogsitzung"], Is.EqualTo(21));
            Assert.That(abfrage["@nSchweregrad"], Is.EqualTo((int)LogeintragSchweregrad.Info));
        }

        [Test]
        public void SessionName_ShowsAFinishedSessionsWholeMinutes_HoursIncluded()
        {
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM Sync.tLogsitzung") ? Sitzungen() : null);
            prireTec.DB.Verbindung = () => fake;

            // The POS session ran one hour: its minutes are counted whole, plus one.
            Assert.That(new LogViewerDataSource().PosSitzungen.Single().Name, Does.EndWith("(61 Min.)"));
        }

        [Test]
        public void Filters_NarrowTheSessionsByStatusAndPeriod_AndTheEntriesBySeverityTextAndShop()
        {
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM Sync.tLogsitzung") ? Sitzungen() : null);
            prireTec.DB.Verbindung = () => fake;
            var dataSource = new LogViewerDataSource();
            int geaendert = 0;
            dataSource.SitzungenChanged += (_, _) => geaendert++;

            // Running sessions are those without a status; a status is sent as its code; a month reaches back a month.
            dataSource.Filter.Status = LogsitzungStatus.Unknown;
            _ = dataSource.PosSitzungen.ToList();
            Assert.That(fake.Statements.Last().Key, Does.Contain("nStatus IS NULL").And.Not.Contain("@nStatus"));
            dataSource.Filter.Status = LogsitzungStatus.Failure;
            dataSource.Filter.Zeitraum = prireTec.BusinessLayer.Logging.LogsitzungZeitraum.Monat;
            _ = dataSource.PosSitzungen.ToList();
            var sitzungen = fake.Statements.Last().Value;
            Assert.That(sitzungen["@nStatus"], Is.EqualTo((int)LogsitzungStatus.Failure));
            Assert.That((DateTime)sitzungen["@dVon"], Is.EqualTo(DateTime.UtcNow.AddMonths(-1)).Within(TimeSpan.FromMinutes(1)));
            dataSource.Filter.Refresh();
            // Four changes: the two status settings, the period and the Refresh.
            Assert.That(geaendert, Is.EqualTo(4));

            var filter = dataSource.PosEinträge.Filter;
            filter.Schweregrad = LogeintragSchweregrad.Error;
            // The text is trimmed and wrapped in %, so " Timeout " is sent as %Timeout%.
            filter.Nachricht = " Timeout ";
            filter.Konto = new prireTec.BusinessLayer.Logging.Sync.FilterKonto("Filiale", 7, 0, ShopTyp.UX);
            _ = dataSource.PosEinträge.GetData().ToList();
            var eintraege = fake.Sent("SELECT * FROM Sync.tLogeintrag").Last();
            Assert.That(eintraege["@nSchweregrad"], Is.EqualTo((int)LogeintragSchweregrad.Error));
            Assert.That(eintraege["@cMeldung"], Is.EqualTo("%Timeout%"));
            Assert.That(eintraege["@kShop"], Is.EqualTo(7));
            // No session is chosen, so the entries are not narrowed to one session.
            Assert.That(eintraege.ContainsKey("@kLogsitzung"), Is.False);

            // Reset clears the boxes' criteria: every shop, from Info on.
            filter.Reset();
            _ = dataSource.PosEinträge.GetData().ToList();
            Assert.That(fake.Sent("SELECT * FROM Sync.tLogeintrag").Last().Keys, Is.EquivalentTo(new[] { "@nSchweregrad" }));
        }

        [Test]
        public void ScxEntries_ShowTheChosenEntrysJsonIndented_AndTheSessionsExportReadsAllItsEntries()
        {
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*) FROM SCX.tLogeintrag") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT * FROM SCX.tLogeintrag") ? FakeConnection.Row("kLogeintrag", 8, "kLogsitzung", 30, "dZeitpunkt", DateTime.UtcNow,
                    "nSchweregrad", (int)LogeintragSchweregrad.Error, "nQuelle", 1, "kShop", 2, "cMeldung", "Angebot abgelehnt",
                    "nErweiterterInhalt", (int)SyncErweiterterInhaltTyp.Json, "cErweiterteMeldung", "{\"sku\":\"A-1\"}")
                : null);
            prireTec.DB.Verbindung = () => fake;
            var dataSource = new LogViewerDataSource();
            var eintraege = dataSource.ScxEinträge;
            // Without a chosen session there is nothing to export.
            Assert.That(eintraege.GetAllDataByLogsitzung(), Is.Null);

            eintraege.Filter.Sitzung = new prireTec.BusinessLayer.Logging.Logsitzung { Id = 30, Typ = LogsitzungTyp.SCX };
            eintraege.Filter.Schweregrad = LogeintragSchweregrad.Error;
            using (var form = new Form())
            using (var control = new Forms.Logging.Controls.Scx.ScxLogeintragControl { Dock = DockStyle.Fill })
            {
                form.Controls.Add(control);
                control.DataSource = eintraege;
                form.Show();
                var json = form.Controls.Find("tbJson", true).Single();
                Warten(() => json.Text.Length > 0);
                // The JSON is indented by two spaces per level, and its lines are joined with
                // Environment.NewLine.
                Assert.That(json.Text, Is.EqualTo("{" + Environment.NewLine + "  \"sku\": \"A-1\"" + Environment.NewLine + "}"));
            }

            // The export of the whole session ignores the boxes' criteria.
            Assert.That(eintraege.GetAllDataByLogsitzung().Single().Meldung, Is.EqualTo("Angebot abgelehnt"));
            var export = fake.Sent("SELECT * FROM SCX.tLogeintrag").Last();
            Assert.That(export["@kLogsitzung"], Is.EqualTo(30));
            // The export asks for severity Verbose instead of the Error chosen in the box.
            Assert.That(export["@nSchweregrad"], Is.EqualTo((int)LogeintragSchweregrad.Verbose));
        }

        /// <summary>
        /// Pumps messages every 20 ms until the condition holds or 15 s pass. It does not fail on
        /// timeout itself; the caller's assertions do.
        /// </summary>
        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(15);
            while (!bedingung() && DateTime.Now < ende)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
