/*
 * Checks the FBA comment dialog opened by CYLATRO_AmazonFbaKommentare against a fake that knows
 * two active accounts, two languages and one stored comment for account 4 in language 1.
 * LagerEinsprungTests.SchliesseDialoge drives the dialog, and its callback reads and edits
 * controls found by name before pressing save. The recorded statements must then show an UPDATE of
 * the existing comment and an INSERT for the second language. The connection and the
 * Verbindungsstand are reset after each test.
 */
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The comments on an Amazon account's FBA orders as the main program opens them (CYLATRO_AmazonFbaKommentare), on a faked
    /// record layer.
    /// </summary>
    [TestFixture]
    public class AmazonFbaKommentareTests
    {
        /// <summary>
        /// Created fresh in SetUp and reset in TearDown, together with the connection.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void SetUp() => _stand = new melveFen.Tests.Verbindungsstand();

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        [Test]
        public void AmazonFbaKommentare_ShowsTheAccountsStoredComment_AndSavesItChanged_AndANewOneForAnotherLanguage()
        {
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_user WHERE nAktiv"))
                {
                    var konten = FakeConnection.Row("kUser", 3, "cName", "Konto A", "nAktiv", 1);
                    konten.Rows.Add(4, "Konto B", 1);
                    return konten;
                }
                if (sql.StartsWith("SELECT * FROM tSpracheUsed"))
                {
                    var sprachen = FakeConnection.Row("kSprache", 1, "cNameDeu", "Deutsch");
                    sprachen.Rows.Add(2, "Englisch");
                    return sprachen;
                }
                // The TOP 0 query gets the same row so the column layout is known. The keyed query
                // only hits for @pk0 4 and @pk1 1, so any other account or language has no stored
                // comment.
                if (sql.StartsWith("SELECT TOP 0 * FROM pf_amazon_fba_kommentar")
                    || sql.StartsWith("SELECT * FROM pf_amazon_fba_kommentar") && Equals(p["@pk0"], 4) && Equals(p["@pk1"], 1))
                    return FakeConnection.Row("kUser", 4, "kSprache", 1, "cKommentar", "Danke für Ihren Einkauf");
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string konto = null, gezeigt = null;

            // The entry point is called with account 4, so the combo box should show Konto B, the
            // second account row.
            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonFbaKommentare("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 4), dialog =>
            {
                Control Feld(string name) => dialog.Controls.Find(name, true).Single();
                konto = Feld("comboBoxUser").Text;
                gezeigt = Feld("textBoxKommentar").Text;
                // The first language's text is edited before switching language; the expected
                // UPDATE shows that this edit is kept across the switch.
                Feld("textBoxKommentar").Text = "Vielen Dank";
                ((ComboBox)Feld("comboBoxSprache")).SelectedIndex = 1;
                Feld("textBoxKommentar").Text = "Thank you";
                ((Button)Feld("btnSpeichern")).PerformClick();
            });

            Assert.That(dialoge, Is.EqualTo(new[] { "AmazonFBAOrderComments" }));
            Assert.That(konto, Is.EqualTo("Konto B"));
            Assert.That(gezeigt, Is.EqualTo("Danke für Ihren Einkauf"));
            Assert.That(fake.Sent("UPDATE pf_amazon_fba_kommentar SET ").Single().Values, Does.Contain("Vielen Dank"));
            var neu = fake.Sent("INSERT INTO pf_amazon_fba_kommentar").Single().Values;
            // The new row must carry the English text, account 4 and language 2.
            Assert.That(neu, Does.Contain("Thank you").And.Contain(4).And.Contain(2));
        }
    }
}
