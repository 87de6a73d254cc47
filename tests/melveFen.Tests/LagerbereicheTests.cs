/*
 * Tests the WMS area controller against a FakeConnection that answers each SQL statement by its
 * prefix. The fake knows two bins (11 and 12) of warehouse 3, one stored area with key 5 and short
 * code "K", a duplicate count, and key 9 for a new area. The test saves once with "K", which the
 * count reports as taken, and then with " V " and the second bin ticked. SetUp hooks
 * Application.Idle to close and count any visible modal form, and TearDown unhooks it and restores
 * the connection factory.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using drariLin.Tests;
using melveFen.ControllerClasses.Einstellungen.Warenlager;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The WMS warehouse's areas (WarenLagerWMSLagerbereicheController, which the WMS's article creation and the pick list
    /// template open): a new area is saved with the bins ticked for it, a short code that another area of the warehouse
    /// has is refused (faked connection).
    /// </summary>
    [TestFixture]
    public class LagerbereicheTests
    {
        /// <summary>
        /// Counts the modal forms the Idle handler closed; one is expected, from the refused save.
        /// </summary>
        private int nMeldungen;
        /// <summary>
        /// Kept in a field so that TearDown removes the same delegate instance; removing a new
        /// lambda would leave this one subscribed.
        /// </summary>
        private EventHandler idle;

        [SetUp]
        public void MeldungenSchliessen()
        {
            // The refusal's message box is closed as soon as it waits for the user.
            idle = (sender, e) =>
            {
                // The first visible modal form is taken to be the message box. Idle is raised
                // while its modal loop waits for input, so closing it lets Speichern return.
                var oMeldung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (oMeldung != null)
                {
                    nMeldungen++;
                    oMeldung.Close();
                }
            };
            // Stays subscribed until TearDown, so it also covers messages raised later in the
            // test.
            Application.Idle += idle;
        }

        [TearDown]
        public void Reset()
        {
            Application.Idle -= idle;
            // Points DB.Verbindung back at the real factory so that later fixtures do not reach
            // this test's fake.
            DB.Verbindung = DB.ConnectionFactory;
        }

        [Test]
        public void ANewAreaIsSavedWithItsTickedBins_AShortCodeTakenInTheWarehouseIsRefused()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                // The bin list holds two rows in key order, so index 1 of the dialog's checked
                // list is expected to be bin 12.
                if (sql.StartsWith("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager", StringComparison.Ordinal))
                {
                    var table = new DataTable();
                    table.Columns.Add("kWarenLagerPlatz", typeof(int));
                    table.Columns.Add("kWarenLager", typeof(int));
                    table.Columns.Add("cName", typeof(string));
                    table.Rows.Add(11, 3, "A-01");
                    table.Rows.Add(12, 3, "A-02");
                    return table;
                }
                if (sql.StartsWith("SELECT * FROM tWMSLagerBereich", StringComparison.Ordinal))
                    return FakeConnection.Row("kWMSLagerBereich", 5, "kWarenLager", 3, "cKuerzel", "K");
                // Returns 1 only when the code is "K" and the key is not 5. A new area (key not 5)
                // saving "K" gets 1 and is refused; area 5 saving its own "K" would get 0.
                if (sql.StartsWith("SELECT COUNT(*) FROM tWMSLagerBereich", StringComparison.Ordinal))
                    return FakeConnection.Row("n", (string)parameters["@cKuerzel"] == "K" && (int)parameters["@kWMSLagerBereich"] != 5 ? 1 : 0);
                // The new area's key, 9, must reappear on each bin row linked to it.
                if (sql.StartsWith("INSERT INTO tWMSLagerBereich (", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 9);
                // Every other statement gets null.
                return null;
            });
            DB.Verbindung = () => fake;

            // One dialog for warehouse 3 is used for both saves, so the second save starts from
            // the state the refused save left.
            var oController = new WarenLagerWMSLagerbereicheController();
            using (Form oForm = oController.ErstelleDialog(3))
            {
                oController.tbKuerzel.Text = "K";
                // This save is expected to return false and to raise exactly one message box.
                bool bVergeben = oController.Speichern(oForm);
                // The spaces are expected to be trimmed away, which is why the insert is checked
                // for "V".
                oController.tbKuerzel.Text = " V ";
                // Ticks bin 12 (index 1), the only bin expected in tWMSLagerBereichPlatz.
                oController.clbPlaetze.SetItemChecked(1, true);
                bool bNeu = oController.Speichern(oForm);

                Assert.That(bVergeben, Is.False);
                Assert.That(nMeldungen, Is.EqualTo(1));
                Assert.That(bNeu, Is.True);
                var lBereiche = fake.Sent("INSERT INTO tWMSLagerBereich (");
                // A single area insert shows that the refused save wrote nothing.
                Assert.That(lBereiche.Count, Is.EqualTo(1));
                Assert.That(lBereiche[0]["@cKuerzel"], Is.EqualTo("V"));
                Assert.That(lBereiche[0]["@kWarenLager"], Is.EqualTo(3));
                var lPlaetze = fake.Sent("INSERT INTO tWMSLagerBereichPlatz");
                // Only bin 12 is linked, and it carries key 9 from the area insert.
                Assert.That(lPlaetze.Select(p => p["@kWarenLagerPlatz"]), Is.EqualTo(new object[] { 12 }));
                Assert.That(lPlaetze[0]["@kWMSLagerBereich"], Is.EqualTo(9));
            }
        }
    }
}
