/*
 * Opens the background process management and reads its lists from an idle handler while the entry
 * point's modal window is open, with the database faked. The first test sends two mails through
 * the shared mail queue, one to a local listener and one to a freed port, waits for both tasks,
 * then checks the rows and the states the window lists. The other two tests fake the workflow log
 * queries: one checks the listed run, its entries and the date range; the other checks the query
 * parameters that the filter produces. Each test bounds the window with a one-minute timer and
 * restores the connection factory and the idle handler in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Classes.Ausgabe.Queues;
using melveFen.Classes.Background;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// 036 CYLATRO_HintergrundprozessVerwaltung: the background process management lists the mails of the mail queue with
    /// their state; a mail whose server refuses the connection shows its error (the record layer is faked, the SMTP
    /// servers are a local listener and a port that nothing listens on).
    /// </summary>
    [TestFixture]
    public class HintergrundprozessTests
    {
        /// <summary>
        /// The program starts its core before the main program calls an entry point; so here, before the workflows' action
        /// classes are looked up (all of 001's types, which under mono leaves the classes that use WPF unloadable for the
        /// fixtures after this one).
        /// </summary>
        [SetUp]
        public void Start() => melveFen.WawiKern.WawiKernStartup.Run(0, false);

        [Test]
        public void HintergrundprozessVerwaltung_ListsTheSentMailAndTheFailedOneWithItsError()
        {
            // Port 0 lets the system choose a free port for the listener that accepts mail.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            var geschlossen = new TcpListener(IPAddress.Loopback, 0);
            geschlossen.Start();
            int frei = ((IPEndPoint)geschlossen.LocalEndpoint).Port;
            // The second listener is stopped straight away, so nothing listens on its port and a
            // connection to it is refused.
            geschlossen.Stop();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            string betreff = "Hintergrund " + Guid.NewGuid().ToString("N");
            // Mail settings depend on the first parameter value. Company 31 gets the listening
            // port; any other company, here 32, gets the freed one.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("tFirmaMailEinstellung")
                ? FakeConnection.Row("kFirma", parameters.Values.Select(Convert.ToInt32).First(), "cMailAdresse", "versand@firma.de", "cBCC", "", "cSMTPServer", "127.0.0.1",
                                     "nPort", parameters.Values.Select(Convert.ToInt32).First() == 31 ? port : frei, "nSecure", 0, "cBenutzerName", "", "cPass", "")
                : null);
            try
            {
                // Receive starts before anything is sent, so the listener is ready to accept the
                // first mail.
                Task<string> empfangen = Task.Run(() => CYLATRO_SendMailTests.Receive(server));
                var dll = new CQuadeDor();
                Assert.That(dll.CYLATRO_SendMail("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 31, "kunde@beispiel.de", "", betreff + " gesendet", "Hallo", "", ""), Is.EqualTo(0));
                Assert.That(dll.CYLATRO_SendMail("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 32, "kunde@beispiel.de", "", betreff + " abgelehnt", "Hallo", "", ""), Is.EqualTo(0));
                Assert.That(empfangen.Wait(60000), Is.True, "no mail reached the server");
                // The subject carries a new Guid, so only this run's processes are picked from the
                // queue, which is a shared instance.
                IBackgroundProcess[] prozesse = MailQueue.Instance.Prozesse.Where(prozess => prozess.Description.Contains(betreff)).ToArray();
                // ContinueWith gives a task that completes whether the mail task succeeded or
                // faulted. WaitAll therefore does not throw on the refused mail.
                Assert.That(Task.WaitAll(prozesse.Select(prozess => prozess.Task.ContinueWith(t => { })).ToArray(), 30000), Is.True);

                string[][] zeilen = null;
                EventHandler idle = null;
                // Unsubscribes itself when the window is first found, so the rows are read once.
                idle = (sender, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "BackgroundQueueForm");
                    if (form == null)
                        return;
                    Application.Idle -= idle;
                    var liste = (ListView)form.Controls.Find("listProzesse", true).Single();
                    // Keeps only rows whose first column contains this run's subject, each row as
                    // the texts of its subitems.
                    zeilen = liste.Items.Cast<ListViewItem>().Where(item => item.Text.Contains(betreff))
                        .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
                    ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
                };
                // Bound: a window still open after a minute is closed, and the test fails on what is missing.
                var zeit = new Timer { Interval = 60000 };
                // After a minute every modal form is closed, which ends the entry point's call so
                // the asserts can fail on what is missing.
                zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                Application.Idle += idle;
                zeit.Start();
                try
                {
                    Assert.That(dll.CYLATRO_HintergrundprozessVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
                }
                finally
                {
                    zeit.Dispose();
                    Application.Idle -= idle;
                }

                Assert.That(zeilen, Is.Not.Null, "the background process management did not open");
                // Column 0 reads "recipient: subject", column 3 holds the task's state and column
                // 2 holds the error text.
                Assert.That(zeilen.Select(zeile => zeile[0]), Is.EqualTo(new[] { "kunde@beispiel.de: " + betreff + " gesendet", "kunde@beispiel.de: " + betreff + " abgelehnt" }));
                Assert.That(zeilen[0][3], Is.EqualTo("RanToCompletion"));
                Assert.That(zeilen[1][3], Is.EqualTo("Faulted"));
                Assert.That(zeilen[1][2], Is.Not.Empty, "the refused mail shows its error");
            }
            finally
            {
                server.Stop();
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// Below the mails, the workflows' log: a run of a workflow on an order is listed with the workflow's name and the
        /// object, its entries numbered in the order they were written (the query returns them newest first), each with its
        /// action's name; the log is read for the last seven days up to the end of today.
        /// </summary>
        [Test]
        public void HintergrundprozessVerwaltung_ShowsTheWorkflowLog_ARunWithItsEntriesInTheOrderWritten()
        {
            // Both log rows share one run id, which groups them into a single run.
            Guid lauf = Guid.NewGuid();
            // The entry's action is stored serialized; the window derives the action name it shows
            // from this string.
            string aktion = new melveFen.Workflows.Core.Aktionen.WorkflowActionFactory().SerializeAktion(new melveFen.Workflows.Aktionen.cylatroAktionPaketStatus());
            var connection = new FakeConnection((sql, parameters) =>
            {
                if (sql.Contains("FROM tWorkflowLog"))
                {
                    // Entry 12 is the later one, a second after nine, and comes first because the
                    // query returns entries newest first. It has no action.
                    DataTable eintraege = FakeConnection.Row("kWorkflowLog", 12, "kWorkflow", 5, "kWorkflowAktion", 0, "kObjektPk", 7, "kBenutzer", 1, "dDatum", DateTime.Today.AddHours(9).AddSeconds(1),
                        "cLog", "Workflow beendet", "cArbeitsplatz", "PC", "cObjectId", "AU-2024-7", "nTyp", 1, "uniqueId", lauf, "cAktion", "", "WorkflowName", "Versand melden");
                    // Entry 11 is the earlier one and carries the action. The window must number
                    // it 1.
                    eintraege.Rows.Add(11, 5, 40, 7, 1, DateTime.Today.AddHours(9), "Paket zugestellt", "PC", "AU-2024-7", 3, lauf, aktion, "Versand melden");
                    return eintraege;
                }
                // Checked after the log query, because the log query's text also contains "FROM
                // tWorkflow".
                return sql.Contains("FROM tWorkflow") ? FakeConnection.Row("kWorkflow", 5, "cName", "Versand melden", "nObjekt", 2, "nEvent", 1, "nPos", 0, "nBedingungVerknuepfung", 0) : null;
            });
            prireTec.DB.Verbindung = () => connection;
            try
            {
                string[] laeufe = null;
                string[][] details = null;
                EventHandler idle = null;
                idle = (sender, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "BackgroundQueueForm");
                    // When the window is not open yet, liste stays null; the handler waits until
                    // the run list has been filled.
                    var liste = (ListView)form?.Controls.Find("listWorkflows", true).SingleOrDefault();
                    if (liste == null || liste.Items.Count == 0)
                        return;
                    Application.Idle -= idle;
                    // Subitems 1 and 2 are the workflow's name and the object's id.
                    laeufe = liste.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text + " | " + item.SubItems[2].Text).ToArray();
                    // The details are read right after the selection, so the check depends on the
                    // selection filling listDetails at once.
                    liste.Items[0].Selected = true;
                    details = ((ListView)form.Controls.Find("listDetails", true).Single()).Items.Cast<ListViewItem>()
                        .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
                    ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
                };
                var zeit = new Timer { Interval = 60000 };
                zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                Application.Idle += idle;
                zeit.Start();
                try
                {
                    Assert.That(new CQuadeDor().CYLATRO_HintergrundprozessVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
                }
                finally
                {
                    zeit.Dispose();
                    Application.Idle -= idle;
                }

                Assert.That(laeufe, Is.EqualTo(new[] { "Versand melden | AU-2024-7" }), "the workflow log shows no run");
                // Entry 11 is numbered 1 with its action's name, and type 3 shows as Error. Entry
                // 12 is numbered 2 with an empty action, and type 1 shows as Info.
                Assert.That(details.Select(zeile => zeile[0] + " " + zeile[2] + " " + zeile[3] + " " + zeile[4]),
                    Is.EqualTo(new[] { "1 Paket als zugestellt markieren Error Paket zugestellt", "2  Info Workflow beendet" }));
                IDictionary<string, object> filter = connection.Statements.Single(s => s.Key.Contains("FROM tWorkflowLog")).Value;
                // The range runs from seven days before today to the start of tomorrow, so all of
                // today is included.
                Assert.That(filter["@from"], Is.EqualTo(DateTime.Today.AddDays(-7)));
                Assert.That(filter["@to"], Is.EqualTo(DateTime.Today.AddDays(1)));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// The log's filter: choosing a workflow and typing part of an object's id reads the log again for that workflow
        /// and the objects whose id contains the text.
        /// </summary>
        [Test]
        public void HintergrundprozessVerwaltung_WorkflowLogFilter_ReadsTheChosenWorkflowsRunsOnTheObjectsNamed()
        {
            // Only the workflow list answers. The log reads get null, so their list stays empty
            // and the handler waits on the recorded queries instead.
            var connection = new FakeConnection((sql, parameters) => sql.Contains("FROM tWorkflow") && !sql.Contains("FROM tWorkflowLog")
                ? FakeConnection.Row("kWorkflow", 5, "cName", "Versand melden", "nObjekt", 2, "nEvent", 1, "nPos", 0, "nBedingungVerknuepfung", 0)
                : null);
            // Copies the recorded log queries while holding the list's lock, so later checks work
            // on a snapshot.
            Func<List<KeyValuePair<string, IDictionary<string, object>>>> abfragen = () =>
            {
                lock (connection.Statements)
                    return connection.Statements.Where(s => s.Key.Contains("FROM tWorkflowLog")).ToList();
            };
            prireTec.DB.Verbindung = () => connection;
            try
            {
                bool gefiltert = false;
                EventHandler idle = null;
                idle = (sender, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "BackgroundQueueForm");
                    var workflow = (ComboBox)form?.Controls.Find("cmbWorkflow", true).SingleOrDefault();
                    // Waits until the workflow box has been filled and the first, unfiltered log
                    // read has gone out.
                    if (workflow == null || workflow.Items.Count == 0 || abfragen().Count == 0)
                        return;
                    if (!gefiltert)
                    {
                        gefiltert = true;
                        // Index 1 picks the workflow with key 5, as the check on the last query
                        // shows. The object text then leads to a further read.
                        workflow.SelectedIndex = 1;
                        form.Controls.Find("txtObjekt", true).Single().Text = "AU-2024";
                        return;
                    }
                    // Closes the window only once a log read with the object parameter has been
                    // recorded.
                    if (!abfragen().Any(s => s.Value.ContainsKey("@objectId")))
                        return;
                    Application.Idle -= idle;
                    ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
                };
                var zeit = new Timer { Interval = 60000 };
                zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                Application.Idle += idle;
                zeit.Start();
                try
                {
                    Assert.That(new CQuadeDor().CYLATRO_HintergrundprozessVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
                }
                finally
                {
                    zeit.Dispose();
                    Application.Idle -= idle;
                }

                // The first log read has no workflow condition.
                Assert.That(abfragen().First().Key, Does.Not.Contain("AND tWorkflowLog.kWorkflow ="), "all workflows at first");
                KeyValuePair<string, IDictionary<string, object>> letzte = abfragen().Last(s => s.Value.ContainsKey("@objectId"));
                // The last filtered read names workflow 5 and wraps the typed text in % on both
                // sides, so ids containing it anywhere match.
                Assert.That(letzte.Key, Does.Contain("AND tWorkflowLog.kWorkflow = 5"));
                Assert.That(letzte.Value["@objectId"], Is.EqualTo("%AU-2024%"));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
