/*
 * Two tests on a FakeConnection. The first builds tables of log runs and accounts, opens
 * LogViewerForm on a LogViewerDataSource, and checks the tree icons, the entries list, the labels
 * and the SQL parameters that the filters send. The second feeds three messages to the silent VCS
 * logger and checks the inserts and the closing update that it writes on Dispose. Both tests put
 * the fake behind prireTec.DB.Verbindung and restore the factory in finally, so a failed assertion
 * does not leave later tests on the fake.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models;
using melveFen.Forms.Marktplatzverwaltung.LogViewer;
using melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace log viewer (Forms/Marktplatzverwaltung/LogViewer), which the window's IDU/VCS log book button opens:
    /// the VCS self-invoice runs that its SQL log target writes to dbo.tAmazonabgleichLogsitzung, and their entries; and the
    /// VCS self-invoice log (Classes/Amazon/VCSSelfInvoice/Logging) that writes them.
    /// </summary>
    [TestFixture]
    public class MarktplatzLogViewerTests
    {
        [Test]
        public void LogViewer_ListsTheVcsRunsWithTheirStatus_TheChosenRunsEntries_AndTheActiveAccounts()
        {
            // Answers every statement that names the run table, with the columns the viewer reads
            // for a run.
            var sitzungen = new DataTable();
            foreach (var spalte in new[] { "kAmazonabgleichLogsitzung", "nTyp", "kBenutzer", "nStatus" })
                sitzungen.Columns.Add(spalte, typeof(int));
            sitzungen.Columns.Add("cBenutzername", typeof(string));
            sitzungen.Columns.Add("cStatusMeldung", typeof(string));
            sitzungen.Columns.Add("dStart", typeof(DateTime));
            sitzungen.Columns.Add("dEnde", typeof(DateTime));
            // A VCS run that ended with an error (129, as the log target writes it), a VCS run still going, and a run of
            // another kind, which the tree leaves out.
            sitzungen.Rows.Add(21, 3, 2, 129, "Anna", "Bestellung 302-1 ohne Rechnung", DateTime.UtcNow.AddHours(-2), DateTime.UtcNow.AddHours(-2).AddMinutes(3));
            // DBNull in dEnde marks a run without an end, which the tree shows as ongoing.
            sitzungen.Rows.Add(22, 3, 2, 0, "Anna", null, DateTime.UtcNow.AddMinutes(-4), DBNull.Value);
            // nTyp 1 is not the VCS kind, so this run does not appear under the VCS node.
            sitzungen.Rows.Add(23, 1, 2, 16, "Anna", null, DateTime.UtcNow.AddHours(-3), DateTime.UtcNow.AddHours(-3));
            var konten = new DataTable();
            konten.Columns.Add("kUser", typeof(int));
            konten.Columns.Add("cName", typeof(string));
            konten.Columns.Add("nAktiv", typeof(int));
            // Only the active account (nAktiv 1) appears in the account filter, after its "Alle
            // Konten" entry.
            konten.Rows.Add(4, "Amazon DE", 1);
            konten.Rows.Add(5, "Amazon alt", 0);
            // The checks run in order, and the first match wins. The count query reports one
            // entry, and the entries query returns that single entry with Error severity.
            var fake = new FakeConnection((sql, parameters) =>
                sql.Contains("FROM dbo.tAmazonabgleichLogsitzung") ? sitzungen
                : sql.StartsWith("SELECT * FROM pf_user") ? konten
                : sql.StartsWith("SELECT COUNT(*) FROM dbo.tVcsSelfInvoiceLogeintrag") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT tVcsSelfInvoiceLogeintrag.") ? FakeConnection.Row("kVcsSelfInvoiceLogeintrag", 9, "dZeitpunkt", DateTime.UtcNow.AddHours(-2),
                    "nSchweregrad", (byte)LogeintragSchweregrad.Error, "cMeldung", "Rechnung für 302-1 fehlt")
                : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var dataSource = new LogViewerDataSource();
                using (var form = new LogViewerForm { DataSource = dataSource })
                {
                    form.Show();
                    // Searching all children, because tvMain sits inside nested containers.
                    var baum = form.Controls.Find("tvMain", true).OfType<TreeView>().Single();
                    var laeufe = baum.Nodes["tnVCSAbgleich"].Nodes.Cast<TreeNode>().ToList();
                    // Run 21 has status 129 and shows task-reject; run 22 has status 0 and no end
                    // and shows task-ongoing. Run 23 is left out.
                    Assert.That(laeufe.Select(n => n.ImageKey), Is.EqualTo(new[] { "task-reject", "task-ongoing" }));

                    baum.SelectedNode = laeufe[0];
                    // Takes the visible list, since more than one control may carry the name
                    // lvEinträge.
                    var liste = form.Controls.Find("lvEinträge", true).OfType<ListView>().First(l => l.Visible);
                    // The entries load in the background, so the test pumps messages until the row
                    // arrives.
                    Warten(() => liste.Items.Count > 0);

                    Assert.That(liste.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text),
                        Has.Member("Rechnung für 302-1 fehlt"));
                    var abfrage = fake.Sent("SELECT tVcsSelfInvoiceLogeintrag.").Last();
                    // The entries query asks for the chosen run's key (21) and, since no severity
                    // was set, for every entry from Verbose upward.
                    Assert.That(abfrage["@kSitzung"], Is.EqualTo(21));
                    Assert.That(abfrage["@nSchweregrad"], Is.EqualTo((int)LogeintragSchweregrad.Verbose));
                    // Status 129 is shown as "Fehler: " followed by the run's status message.
                    Assert.That(form.Controls.Find("lblSitzungErgebnis", true).Single().Text, Is.EqualTo("Fehler: Bestellung 302-1 ohne Rechnung"));
                    Assert.That(form.Controls.Find("lblSitzungName", true).Single().Text, Is.EqualTo("VCS-Abgleich"));
                    Assert.That(dataSource.VcsSelfInvoiceEintraege.Filter.AlleKonten.Select(k => k.Name), Is.EqualTo(new[] { "Alle Konten", "Amazon DE" }));

                    // The status filter goes to SQL Server as a parameter; a running one asks for the runs without an end.
                    dataSource.Filter.Status = LogsitzungStatus.Failure;
                    // Setting the status filter sends a new query whose @nStatus holds 129 for
                    // Failure.
                    Assert.That(fake.Sent("SELECT tAmazonabgleichLogsitzung.").Last()["@nStatus"], Is.EqualTo(129));
                    dataSource.Filter.Status = LogsitzungStatus.Unknown;
                    Assert.That(fake.Statements.Last(s => s.Key.StartsWith("SELECT tAmazonabgleichLogsitzung.")).Key, Does.Contain("dEnde IS NULL"));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void VcsLog_WritesTheRunAndItsEntries_AndClosesItWithTheStatusOfItsWorstEntry()
        {
            // Untyped columns of both tables, returned for every TOP 0 query, so the inserts find
            // the columns they fill.
            var spalten = new DataTable();
            foreach (var spalte in new[] { "kAmazonabgleichLogsitzung", "cRechnername", "kBenutzer", "nTyp", "dStart", "dEnde", "nStatus", "cStatusMeldung",
                         "kVcsSelfInvoiceLogeintrag", "kUser", "dZeitpunkt", "cMeldung", "nSchweregrad" })
                spalten.Columns.Add(spalte);
            // The run insert returns key 31 and each entry insert returns key 1; any other
            // statement gets null.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT TOP 0 * FROM") ? spalten
                : sql.StartsWith("INSERT INTO dbo.tAmazonabgleichLogsitzung") ? FakeConnection.Row("k", 31)
                : sql.StartsWith("INSERT INTO dbo.tVcsSelfInvoiceLogeintrag") ? FakeConnection.Row("k", 1)
                : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var fehler = new InvalidOperationException("Rechnung für 302-1 fehlt");
                // Creates the logger for account 4, which reappears as kUser in the entry inserts.
                var logger = LoggerFactory.CreateSilentVCSSelfInvoice(4);
                // The invoice service's messages, as the window's VCS correction hands them to the logger.
                logger.Convert(new AmazonLogChangedEventArgs(AmazonLoglevel.Information, "2 Rechnungen geprüft"));
                logger.Convert(new AmazonLogChangedEventArgs(AmazonLoglevel.Warning, "Steuersatz fehlt"));
                // The exception passed here is the one that Dispose later throws inside the
                // AggregateException.
                logger.Convert(new AmazonLogChangedEventArgs(AmazonLoglevel.Error, "Rechnung für 302-1 fehlt", fehler));

                // The silent log throws the collected errors once the run is written and closed.
                var thrown = Assert.Throws<AggregateException>(() => logger.Dispose());
                // Only the error's exception is thrown; the information and warning messages add
                // none.
                Assert.That(thrown.InnerExceptions, Is.EqualTo(new[] { fehler }));

                // The run is written with nTyp 3, the kind that the viewer lists under its VCS
                // node.
                Assert.That(fake.Inserted("dbo.tAmazonabgleichLogsitzung", "nTyp"), Is.EqualTo(3));
                var eintraege = fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO dbo.tVcsSelfInvoiceLogeintrag")).ToList();
                // One insert per converted message, the information message included.
                Assert.That(eintraege, Has.Count.EqualTo(3));
                // The entries carry run key 31, the key that the run insert returned.
                Assert.That(fake.Inserted("dbo.tVcsSelfInvoiceLogeintrag", "kAmazonabgleichLogsitzung"), Is.EqualTo(31));
                Assert.That(fake.Inserted("dbo.tVcsSelfInvoiceLogeintrag", "kUser"), Is.EqualTo(4));
                Assert.That(fake.Inserted("dbo.tVcsSelfInvoiceLogeintrag", "nSchweregrad"), Is.EqualTo((int)LogeintragSchweregrad.Error));
                // An error closes the run as failed (129, which the viewer shows as "Fehler: …") with its message.
                Assert.That(fake.Updated("dbo.tAmazonabgleichLogsitzung", "nStatus"), Is.EqualTo(129));
                Assert.That(fake.Updated("dbo.tAmazonabgleichLogsitzung", "cStatusMeldung"), Is.EqualTo("Rechnung für 302-1 fehlt"));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// Polls the condition and pumps the message loop every 20 ms. After 15 s it gives up
        /// without failing, so the following assertions report the fault.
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
