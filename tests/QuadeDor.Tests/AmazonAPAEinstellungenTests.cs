/*
 * Opens the APA settings dialog for user 3 and platform 2 on a fake connection.
 * LagerEinsprungTests.SchliesseDialoge runs the call, hands each opened dialog to the callback and
 * returns the dialog names. The callback reads the stored rules from the controls, changes two of
 * them and saves. The assertions then check that the existing row is updated rather than inserted.
 */
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The global APA rules of an Amazon account and marketplace as the main program opens them (CYLATRO_AmazonAPAUsersettings),
    /// on a faked record layer.
    /// </summary>
    [TestFixture]
    public class AmazonAPAEinstellungenTests
    {
        /// <summary>
        /// Snapshot taken in SetUp and restored by Zuruecksetzen in TearDown, so connection
        /// settings changed by the call do not outlive the test.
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
        public void APAUsersettings_ShowsTheStoredRules_AndSavesTheChangedOnes()
        {
            var fake = new FakeConnection((sql, p) =>
            {
                // The TOP 0 schema read and the keyed read get the same row. The keyed read
                // matches only @pk0 = 3 and @pk1 = 2, the user and platform passed to the call.
                if (sql.StartsWith("SELECT TOP 0 * FROM pf_amazon_apa_einstellungen") || sql.StartsWith("SELECT * FROM pf_amazon_apa_einstellungen") && Equals(p["@pk0"], 3) && Equals(p["@pk1"], 2))
                    return FakeConnection.Row("kUser", 3, "nPlattform", 2, "fAPAPreisabstand", 0.5, "nIstAPAPreisabstandProzentual", 0, "fAPAPreisabstandFBA", 2.0,
                        "nIstAPAPreisabstandFBAProzentual", 1, "nAPASellerPositiveFeedbackRating", 5, "nAPAShippingTime", 4);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            bool[] rating = null, lieferzeit = null;
            string fba = null;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_AmazonAPAUsersettings("127.0.0.1,1", "eazybusiness", "sa", "x", 3, 2, 1), dialog =>
            {
                Control Feld(string name) => dialog.Controls.Find(name, true).Single();
                // A stored rating of 5 shows as boxes true, false, true, which fits the three
                // boxes standing for 1, 2 and 4.
                rating = new[] { "checkBox98Bis100Prozent", "checkBox95Bis97Prozent", "checkBox90Bis94Prozent" }.Select(n => ((CheckBox)Feld(n)).Checked).ToArray();
                // A stored shipping time of 4 checks only the third box. Checking the fourth box
                // below makes the saved value 12 (4 + 8), as the assertion on the UPDATE expects.
                lieferzeit = new[] { "checkBox0Bis2Tage", "checkBox3Bis7Tage", "checkBox8Bis13Tage", "checkBox14TageOderMehr" }.Select(n => ((CheckBox)Feld(n)).Checked).ToArray();
                // nIstAPAPreisabstandFBAProzentual = 1 shows as "%" in the kind combo.
                fba = Feld("comboBoxPreisabstandFBAArt").Text;
                // (1.25).ToString() uses the current culture, so the text matches what the dialog
                // parses under that same culture.
                Feld("textBoxPreisabstand").Text = (1.25).ToString();
                ((CheckBox)Feld("checkBox14TageOderMehr")).Checked = true;
                ((Button)Feld("buttonSpeichern")).PerformClick();
            });

            Assert.That(dialoge, Is.EqualTo(new[] { "AmazonAPAEinstellungen" }));
            Assert.That(rating, Is.EqualTo(new[] { true, false, true }));
            Assert.That(lieferzeit, Is.EqualTo(new[] { false, false, true, false }));
            Assert.That(fba, Is.EqualTo("%"));
            // The row exists, so saving sends exactly one UPDATE, carrying the new price gap 1.25,
            // the shipping value 12 and the unchanged rating 5.
            var gespeichert = fake.Sent("UPDATE pf_amazon_apa_einstellungen SET ").Single();
            Assert.That(gespeichert.Values, Does.Contain(1.25).And.Contain(12).And.Contain(5));
            Assert.That(fake.Sent("INSERT INTO pf_amazon_apa_einstellungen"), Is.Empty);
        }
    }
}
