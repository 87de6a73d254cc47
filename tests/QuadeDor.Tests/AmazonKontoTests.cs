/*
 * Checks the repricing activation screen opened by CYLATRO_AmazonRepricingFreischalten. The record
 * layer is faked, and AmazonCalls is pointed at a local AmazonDienst that records each request.
 * WhenShown hooks Application.Idle to close and count every other modal form and to work the
 * AmazonRepricingFreischalten dialog once. SetUp swaps DatabaseConnectionFactory for an
 * NSubstitute substitute, and TearDown restores the factory, the idle handler, the service address
 * and the connection, all of which are static.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using melveFen.Classes.Amazon;
using melveFen.Forms.Amazon;
using melveFen.Tests;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The Amazon account's screens as the main program opens them through their entry points, on the record layer's
    /// faked connection and the Amazon service on this machine.
    /// </summary>
    [TestFixture]
    public class AmazonKontoTests
    {
        /// <summary>
        /// Number of message forms the idle handler closed during the current test.
        /// </summary>
        private int _meldungen;
        /// <summary>
        /// Kept so TearDown can unhook exactly the handler that WhenShown added.
        /// </summary>
        private EventHandler _idle;
        /// <summary>
        /// The real factory, saved in SetUp so TearDown can put it back.
        /// </summary>
        private Func<string, CYLATRO.Database.IDatabaseConnection> _factory;

        [SetUp]
        public void Settings()
        {
            _meldungen = 0;
            // The time limits of the calls come from the settings.
            _factory = prireTec.DB.DatabaseConnectionFactory;
            prireTec.DB.DatabaseConnectionFactory = _ => NSubstitute.Substitute.For<CYLATRO.Database.IDatabaseConnection>();
        }

        [TearDown]
        public void Reset()
        {
            Application.Idle -= _idle;
            prireTec.DB.DatabaseConnectionFactory = _factory;
            AmazonCalls.RenvenixDomainAmazon = null;
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>Closes every message shown, counting them, and works the repricing dialog once it is shown.</summary>
        private void WhenShown(Action<AmazonRepricingFreischalten> work)
        {
            _idle = (sender, e) =>
            {
                // Any visible modal form other than the repricing dialog counts as a message and
                // is closed. The early return means the dialog is only worked on a later idle
                // pass.
                var meldung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !(f is AmazonRepricingFreischalten));
                if (meldung != null)
                {
                    _meldungen++;
                    meldung.Close();
                    return;
                }
                // A Tag of an empty string marks the dialog as handled, so later idle passes do
                // not run work on it again.
                var dialog = Application.OpenForms.OfType<AmazonRepricingFreischalten>().FirstOrDefault(f => f.Visible && f.Tag == null);
                if (dialog == null)
                    return;
                dialog.Tag = "";
                work(dialog);
            };
            Application.Idle += _idle;
        }

        [Test]
        public void RepricingFreischalten_AsksTheServiceToActivateTheRepricerForTheAccount()
        {
            // Answers the account query with the requested @kUser echoed back, plus a name, a
            // token and a deinNamefuerUhren value; every other statement gets null.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM pf_user WHERE kUser")
                ? drariLin.Tests.FakeConnection.Row("kUser", parameters["@kUser"], "cName", "Konto", "cAuthToken", "geheim", "deinNamefuerUhren", "Uhren")
                : null);
            prireTec.DB.Verbindung = () => fake;
            using (var dienst = new AmazonDienst("<response><Result>SUCCESS</Result></response>"))
            {
                AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;
                WhenShown(dialog => ((Button)dialog.Controls["panelButtons"].Controls["buttonFreischalten"]).PerformClick());

                int result = new CQuadeDor().CYLATRO_AmazonRepricingFreischalten("127.0.0.1,1", "eazybusiness", "sa", "x", 7, 1);

                Assert.That(result, Is.EqualTo(0));
                // Each recorded request is split on '|' into its path, its Authorization header
                // and its body.
                string[] anfrage = dienst.Anfragen.Single().Split('|');
                Assert.That(anfrage[0], Is.EqualTo("/aktiviereAmarep.php"));
                // Basic authentication built from the account name and the token, joined by a
                // colon and encoded as ISO-8859-1.
                Assert.That(anfrage[1], Is.EqualTo("Basic " + Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes("Konto:geheim"))));
                StringAssert.Contains("name=\"kUser\";\r\n\r\n7", anfrage[2]);
                // The account row's deinNamefuerUhren value must end up in this UPDATE.
                Assert.That(fake.Statements.Select(s => s.Key), Has.Member("UPDATE mstvertriebsplattformland SET cBezeichnung='Uhren'"));
                // Exactly one message is expected after a successful activation.
                Assert.That(_meldungen, Is.EqualTo(1));
            }
        }

        [Test]
        public void RepricingFreischalten_WithoutTheAccount_SaysSoAndCallsNoService()
        {
            // Every query answers null, so no account row is found.
            prireTec.DB.Verbindung = () => new drariLin.Tests.FakeConnection((sql, parameters) => null);
            using (var dienst = new AmazonDienst("<response><Result>SUCCESS</Result></response>"))
            {
                AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;
                bool geoeffnet = false;
                WhenShown(dialog => { geoeffnet = true; dialog.Close(); });

                int result = new CQuadeDor().CYLATRO_AmazonRepricingFreischalten("127.0.0.1,1", "eazybusiness", "sa", "x", 7, 1);

                Assert.That(result, Is.EqualTo(0));
                // The dialog must never open and no request may reach the service; the single
                // counted message is the one about the missing account.
                Assert.That(geoeffnet, Is.False);
                Assert.That(_meldungen, Is.EqualTo(1));
                Assert.That(dienst.Anfragen, Is.Empty);
            }
        }
    }
}
