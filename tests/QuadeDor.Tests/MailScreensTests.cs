using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.EMail;
using melveFen.Forms.Mail;
using NUnit.Framework;
using privaNix;
using talteNor.cylatroListViewEx;
using prireTec.classes.solsaTec;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The mail screens of 001: the attachments of a mail text (settings) and the test mail of the SMTP settings.
    /// </summary>
    [TestFixture]
    public class MailScreensTests
    {
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void PDFMailAnhaenge_ListsTheStoredAttachmentsAndSavesThemOnOk()
        {
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM tMailTexteAnhang")
                ? FakeConnection.Row("kMailTexteAnhang", 2, "cName", "AGB.pdf", "kType", 3, "kSprache", 1, "rownum", 1L)
                : null);
            prireTec.DB.Verbindung = () => fake;

            using (var form = new PDFMailAnhaenge(cylatroMailtexte.cylatroMailtexteTypes.Rechnung, 1))
            {
                form.Show();
                var liste = (cylatroListViewEx)form.Controls.Find("cylatroListViewEx1", true).Single();
                Assert.That(liste.DataObjectList.Cast<cylatroMailtexteanhang>().Select(a => a.cName), Is.EqualTo(new[] { "AGB.pdf" }));

                var footer = (cylatroDialogFooter)form.Controls.Find("cylatroDialogFooter1", true).Single();
                footer.getButton(cylatroFooterType.OK).PerformClick();

                Assert.That(form.DialogResult, Is.EqualTo(DialogResult.OK));
                Assert.That(fake.Statements.Select(s => s.Key), Has.Some.Contains("tMailTexteAnhang").And.Some.StartsWith("UPDATE"));
            }
        }

        [Test]
        public void TestMail_SendsTheTestMailToTheServerOfTheSettings()
        {
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => null);
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            try
            {
                Task<string> empfangen = Task.Run(() => CYLATRO_SendMailTests.Receive(server));
                using (var form = new TestMail("", "", "versand@firma.de", "127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port, "", false))
                {
                    form.Show();
                    Feld<TextBox>(form, "textAn").Text = "kunde@beispiel.de";
                    Feld<TextBox>(form, "textBetreff").Text = "Test der Einstellungen";
                    Feld<TextBox>(form, "textBody").Text = "Hallo";
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (sender, e) =>
                    {
                        foreach (Form offen in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                        {
                            timer.Stop();
                            offen.Close();
                        }
                    };
                    timer.Start();
                    Feld<Button>(form, "button1").PerformClick();
                    timer.Dispose();
                }

                Assert.That(empfangen.Wait(10000), Is.True, "no mail reached the server");
                Assert.That(empfangen.Result, Does.Contain("MAIL FROM:<versand@firma.de>").And.Contain("RCPT TO:<kunde@beispiel.de>").And.Contain("Test der Einstellungen"));
            }
            finally
            {
                server.Stop();
            }
        }

        private static T Feld<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
