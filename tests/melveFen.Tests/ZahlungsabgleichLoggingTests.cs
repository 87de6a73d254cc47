/*
 * Exercises the payment matching's logging. Proxies map their progress into their parent's range
 * and hand logged errors to the logger that owns the targets. The diagnostic logger writes each
 * entry as a text line, and `ProductiveLogger` drops debug entries. The last test opens the log
 * viewer form on a `FakeConnection` that answers its SQL by prefix. That test swaps the global
 * connection factory and clears the cached rights, then restores both in `finally`, so later tests
 * use the usual connection again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.LogViewer;
using melveFen.Forms.Zahlungsabgleich.LogViewer.Controls;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using CYLATRO.Framework.Core.Tools.Logging;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The payment matching's log (Forms/Zahlungsabgleich/Logging): loggers built by its factory, proxies for a part of
    /// the work, and the targets behind them.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichLoggingTests
    {
        [Test]
        public void Proxies_MapTheirProgressIntoTheirParentsRange_AndTheProviderLoggerThrowsItsErrorsWhenDisposed()
        {
            var logger = LoggerFactory.CreateZahlungsanbieter();
            // The wrapping proxy maps its own 0 to 100 onto the parent's 20 to 70.
            var abruf = ZahlungsabgleichLoggerFactory.WrapRange(logger, 20, 70);
            // Step index 1 of 4 is the second quarter, 25 to 50, as the comment below counts it.
            var konto = new LoggerZahlungsabgleich(abruf) { ProgressRange = ProgressRange.CreateFromSteps(1, 4) };

            // 50 % of step 2 of 4 (25..50) is 37, which is 38 % within 20..70.
            konto.ProgressLog("Umsätze abrufen", 50);
            Assert.That(konto.Progress.PercentComplete, Is.EqualTo(38));
            Assert.That(konto.Progress.StatusMessage, Is.EqualTo("Umsätze abrufen"));

            // Debug and warnings are no errors; an error logged through a proxy is thrown by the logger that owns the targets.
            konto.Debug("Details");
            konto.UserCancellation("abgebrochen");
            var fehler = new InvalidOperationException("Zugang abgelaufen");
            konto.Error("Fehler beim Abruf", fehler);
            konto.Dispose();

            // Disposing the owning logger throws an `AggregateException` holding exactly the one
            // logged exception; the debug and cancellation entries add nothing to it.
            var thrown = Assert.Throws<AggregateException>(() => logger.Dispose());
            Assert.That(thrown.InnerExceptions, Is.EqualTo(new[] { fehler }));
        }

        [Test]
        public void DiagnosticLog_NamesModuleAndAccount_AndTheLoggerWithoutDebugDropsDebugEntriesOnly()
        {
            var zeilen = new List<string>();
            var konto = Substitute.For<IZahlungsabgleichKonto>();
            konto.Anzeigename.Returns("Hausbank Giro");
            // The diagnostic logger appends each entry it writes to `zeilen` as one string.
            var logger = (IZahlungsabgleichLogger)LoggerFactory.CreateDiagnosticLogger(zeilen);
            var proxy = logger.CreateProxy(konto, ProgressRange.Full).WithoutDebug();
            // `Modul` supplies the bracketed type name that starts each line; the account's
            // display name follows it.
            proxy.Modul = typeof(ZahlungsabgleichUmsatzAdapter);

            proxy.Debug("nicht zu sehen");
            proxy.Information("3 Umsätze abgeholt");
            // A progress entry is written with its percentage appended in brackets.
            proxy.ProgressLog("Abruf abgeschlossen", 100);

            Assert.That(zeilen, Is.EqualTo(new[]
            {
                "[ZahlungsabgleichUmsatzAdapter] Hausbank Giro 3 Umsätze abgeholt",
                "[ZahlungsabgleichUmsatzAdapter] Hausbank Giro Abruf abgeschlossen [100%]",
            }));
        }

        [Test]
        public void ProductiveLogger_DropsDebugEntries_AlsoInTheProxiesItCreates()
        {
            var zeilen = new List<string>();
            // This proxy is created with a module type but no account, so its line has only the
            // bracketed prefix before the message.
            var proxy = new ProductiveLogger(LoggerFactory.CreateDiagnosticLogger(zeilen)).CreateProxy(typeof(ZahlungsabgleichUmsatzAdapter), ProgressRange.Full);

            proxy.Debug("nicht zu sehen");
            proxy.Information("3 Umsätze abgeholt");

            Assert.That(zeilen, Is.EqualTo(new[] { "[ZahlungsabgleichUmsatzAdapter] 3 Umsätze abgeholt" }));
        }

        [Test]
        public void LogViewer_ListsTheSessionsByKind_AndTheChosenSessionsEntriesFromItsSeverityOn_TheSendRunsWithTheirAccounts()
        {
            // The session table carries the columns the viewer reads: id, kind, user, status, user
            // name, start and end.
            var sitzungen = new DataTable();
            foreach (var spalte in new[] { "kZahlungsabgleichLogsitzung", "nTyp", "kBenutzer", "nStatus" })
                sitzungen.Columns.Add(spalte, typeof(int));
            sitzungen.Columns.Add("cBenutzername", typeof(string));
            sitzungen.Columns.Add("dStart", typeof(DateTime));
            sitzungen.Columns.Add("dEnde", typeof(DateTime));
            // A finished matching run with a warning and a send run still going (no end).
            sitzungen.Rows.Add(11, 0, 2, 64, "Anna", DateTime.UtcNow.AddHours(-1), DateTime.UtcNow.AddMinutes(-50));
            sitzungen.Rows.Add(12, 1, 2, 0, "Anna", DateTime.UtcNow.AddMinutes(-5), DBNull.Value);
            // Every statement is answered by its leading text, and unknown SQL gets null. The
            // rights query returns the log viewer's view right so that the form can be opened.
            var fake = new FakeConnection((sql, parameters) =>
                sql.Contains("FROM dbo.tZahlungsabgleichLogsitzung") ? sitzungen
                : sql.StartsWith("SELECT COUNT(*) FROM dbo.tZahlungsabgleichLogeintrag") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT tZahlungsabgleichLogeintrag.") ? FakeConnection.Row("kZahlungsabgleichLogeintrag", 7, "dZeitpunkt", DateTime.UtcNow.AddMinutes(-55),
                    "nSchweregrad", (byte)LogeintragSchweregrad.Warning, "cMeldung", "Konto Hausbank: 2 Umsätze doppelt")
                : sql.StartsWith("SELECT COUNT(*) FROM dbo.tZahlungsausgangLogeintrag") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT tZahlungsausgangLogeintrag.") ? FakeConnection.Row("kZahlungsausgangLogeintrag", 9, "dZeitpunkt", DateTime.UtcNow.AddMinutes(-4),
                    "nSchweregrad", (byte)LogeintragSchweregrad.Error, "cMeldung", "IBAN ungültig", "cKundenNr", "K-1001")
                : sql.StartsWith("SELECT kRecht FROM dbo.tRechte") ? FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Zahlung_Ansehen_CYLATRO_Zahlungsabgleich_LogViewer_Ansehen)
                : null);
            prireTec.DB.Verbindung = () => fake;
            // Clearing the cached rights makes the next rights check query the fake connection.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            try
            {
                using (var form = new LogViewerForm { DataSource = new LogViewerDataSource() })
                {
                    // Showing the form creates its controls and starts loading the sessions.
                    form.Show();
                    var baum = form.Controls.Find("tvMain", true).OfType<TreeView>().Single();
                    var abgleich = baum.Nodes["tnZahlungsabgleich"].Nodes.Cast<TreeNode>().Single();
                    // Icon keys follow each session's state: the open send run shows as ongoing,
                    // the matching run with its status value as needing attention.
                    Assert.That(baum.Nodes["tnZahlungsausgänge"].Nodes.Cast<TreeNode>().Single().ImageKey, Is.EqualTo("task-ongoing"));
                    Assert.That(abgleich.ImageKey, Is.EqualTo("task-attention"));

                    baum.SelectedNode = abgleich;
                    var liste = form.Controls.Find("lvEinträge", true).OfType<ListView>().First(l => l.Visible);
                    // Selecting a session loads its entries after the form has handled its
                    // messages, so the test pumps the message loop until the list fills.
                    Warten(() => liste.Items.Count > 0);

                    Assert.That(liste.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text),
                        Has.Member("Konto Hausbank: 2 Umsätze doppelt"));
                    // The last entry query the fake recorded shows the chosen session 11 and Info
                    // passed as the severity parameter.
                    var abfrage = fake.Statements.ToArray().Last(s => s.Key.StartsWith("SELECT tZahlungsabgleichLogeintrag."));
                    Assert.That(abfrage.Value["@kSitzung"], Is.EqualTo(11));
                    Assert.That(abfrage.Value["@nSchweregrad"], Is.EqualTo((int)LogeintragSchweregrad.Info));
                    Assert.That(form.Controls.Find("lblSitzungDurchgeführt", true).Single().Text, Does.EndWith("Anna"));

                    // The send run: its outgoing payment entries, and the accounts to choose in their filter.
                    baum.SelectedNode = baum.Nodes["tnZahlungsausgänge"].Nodes.Cast<TreeNode>().Single();
                    // The outgoing payments control sits deep in the control tree, so `Alle`
                    // searches every descendant.
                    var ausgang = Alle(form).OfType<melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsausgang.ZahlungsausgangLogeintragControl>().Single();
                    var ausgaenge = Alle(ausgang).OfType<ListView>().Single(l => l.Name == "lvEinträge");
                    Warten(() => ausgaenge.Items.Count > 0);

                    Assert.That(ausgaenge.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text),
                        Has.Member("IBAN ungültig").And.Member("K-1001"));
                    // The send run's entries are read for its own session, 12.
                    Assert.That(fake.Statements.ToArray().Last(s => s.Key.StartsWith("SELECT tZahlungsausgangLogeintrag.")).Value["@kSitzung"], Is.EqualTo(12));
                    Assert.That(Alle(ausgang).OfType<ComboBox>().Single(c => c.Name == "cmbKonten").Items.Cast<object>().Select(k => k.ToString()), Has.Member("Alle Konten"));
                }
            }
            finally
            {
                // Restoring the factory and clearing the rights again keeps the fake's answers out
                // of later tests.
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }
        }

        /// <summary>
        /// Walks the tree depth first and yields each control before its descendants.
        /// </summary>
        private static IEnumerable<Control> Alle(Control control) => control.Controls.Cast<Control>().SelectMany(kind => new[] { kind }.Concat(Alle(kind)));

        private static void Warten(Func<bool> bedingung)
        {
            // Polls every 20 ms while pumping Windows messages. After 15 seconds it gives up
            // without an error, so a condition that never holds surfaces as the following assert
            // failing.
            var ende = DateTime.Now.AddSeconds(15);
            while (!bedingung() && DateTime.Now < ende)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
