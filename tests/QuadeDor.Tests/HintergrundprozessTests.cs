using System;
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
        [Test]
        public void HintergrundprozessVerwaltung_ListsTheSentMailAndTheFailedOneWithItsError()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            var geschlossen = new TcpListener(IPAddress.Loopback, 0);
            geschlossen.Start();
            int frei = ((IPEndPoint)geschlossen.LocalEndpoint).Port;
            geschlossen.Stop();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            string betreff = "Hintergrund " + Guid.NewGuid().ToString("N");
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("tFirmaMailEinstellung")
                ? FakeConnection.Row("kFirma", parameters.Values.Select(Convert.ToInt32).First(), "cMailAdresse", "versand@firma.de", "cBCC", "", "cSMTPServer", "127.0.0.1",
                                     "nPort", parameters.Values.Select(Convert.ToInt32).First() == 31 ? port : frei, "nSecure", 0, "cBenutzerName", "", "cPass", "")
                : null);
            try
            {
                Task<string> empfangen = Task.Run(() => CYLATRO_SendMailTests.Receive(server));
                var dll = new CQuadeDor();
                Assert.That(dll.CYLATRO_SendMail("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 31, "kunde@beispiel.de", "", betreff + " gesendet", "Hallo", "", ""), Is.EqualTo(0));
                Assert.That(dll.CYLATRO_SendMail("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 32, "kunde@beispiel.de", "", betreff + " abgelehnt", "Hallo", "", ""), Is.EqualTo(0));
                Assert.That(empfangen.Wait(10000), Is.True, "no mail reached the server");
                IBackgroundProcess[] prozesse = MailQueue.Instance.Prozesse.Where(prozess => prozess.Description.Contains(betreff)).ToArray();
                Assert.That(Task.WaitAll(prozesse.Select(prozess => prozess.Task.ContinueWith(t => { })).ToArray(), 30000), Is.True);

                string[][] zeilen = null;
                EventHandler idle = null;
                idle = (sender, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "BackgroundQueueForm");
                    if (form == null)
                        return;
                    Application.Idle -= idle;
                    var liste = (ListView)form.Controls.Find("listProzesse", true).Single();
                    zeilen = liste.Items.Cast<ListViewItem>().Where(item => item.Text.Contains(betreff))
                        .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
                    ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
                };
                // Bound: a window still open after a minute is closed, and the test fails on what is missing.
                var zeit = new Timer { Interval = 60000 };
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
    }
}
