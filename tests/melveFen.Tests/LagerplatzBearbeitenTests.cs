/*
 * Tests the bin editor against a FakeConnection. A COUNT on tWarenLagerPlatz returns 1 only for
 * the name "A-02"; any other read of that table returns bin 7 (warehouse 3, name "A-01", sort 4,
 * not locked); every other statement gets null. The editor loads bin 7 and saves twice: the save
 * under "A-02" is expected to be refused with one message box, and the save under " A-03 " with
 * the locked box ticked is expected to send a single UPDATE. SetUp closes and counts modal forms
 * on Application.Idle, and TearDown unhooks the handler and restores the connection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using drariLin.Tests;
using melveFen.Forms.WMS;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The WMS's bin editor (WarenLagerPlatzEdit, which the bin overview opens for a bin) saves a bin's fields, but not a name
    /// that another bin of the warehouse already has (faked connection).
    /// </summary>
    [TestFixture]
    public class LagerplatzBearbeitenTests
    {
        /// <summary>
        /// Number of message boxes closed; the refused save should raise exactly one.
        /// </summary>
        private int nMeldungen;
        /// <summary>
        /// Held so that TearDown can unsubscribe this exact delegate.
        /// </summary>
        private EventHandler idle;

        [SetUp]
        public void MeldungenSchliessen()
        {
            // The refusal's message box is closed as soon as it waits for the user.
            idle = (sender, e) =>
            {
                // Idle is raised while a modal message box waits, so closing it here lets
                // Speichern go on.
                var oMeldung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (oMeldung != null)
                {
                    nMeldungen++;
                    oMeldung.Close();
                }
            };
            Application.Idle += idle;
        }

        [TearDown]
        public void Reset()
        {
            Application.Idle -= idle;
            DB.Verbindung = DB.ConnectionFactory;
        }

        [Test]
        public void ABinIsSavedUnderAFreeName_NotUnderOneThatAnotherBinOfTheWarehouseHas()
        {
            // The COUNT check comes first because the COUNT statement also contains "FROM
            // tWarenLagerPlatz". Reads are matched with or without brackets around the table name.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*) FROM tWarenLagerPlatz", System.StringComparison.Ordinal)
                    ? FakeConnection.Row("n", (string)parameters["@cName"] == "A-02" ? 1 : 0)
                    : sql.Contains("FROM tWarenLagerPlatz") || sql.Contains("FROM [tWarenLagerPlatz]")
                        ? FakeConnection.Row("kWarenLagerPlatz", 7, "kWarenLager", 3, "cName", "A-01", "cKommentar", "", "nSort", 4, "nGesperrt", 0)
                        : null);
            DB.Verbindung = () => fake;

            // Key 7 selects the bin that the fake's row describes.
            using (var oEdit = new WarenLagerPlatzEdit(7))
            {
                // Shows that the loaded row filled the editor before anything is changed.
                Assert.That(oEdit.tbName.Text, Is.EqualTo("A-01"));
                oEdit.tbName.Text = "A-02";
                // "A-02" counts as taken, so this save is expected to return false and to show one
                // message box.
                bool bBelegt = oEdit.Speichern();
                // The padded name is expected to be stored trimmed, as "A-03".
                oEdit.tbName.Text = " A-03 ";
                oEdit.cbGesperrt.Checked = true;
                bool bFrei = oEdit.Speichern();

                Assert.That(bBelegt, Is.False);
                Assert.That(nMeldungen, Is.EqualTo(1));
                Assert.That(bFrei, Is.True);
                var lUpdates = fake.Sent("UPDATE tWarenLagerPlatz");
                // Only one UPDATE was sent, so the refused save wrote nothing.
                Assert.That(lUpdates.Count, Is.EqualTo(1));
                Assert.That(lUpdates[0]["@cName"], Is.EqualTo("A-03"));
                // The ticked box is sent as 1. Sort 4 and key 7 come unchanged from the loaded
                // row.
                Assert.That(lUpdates[0]["@nGesperrt"], Is.EqualTo(1));
                Assert.That(lUpdates[0]["@nSort"], Is.EqualTo(4));
                Assert.That(lUpdates[0]["@kWarenLagerPlatz"], Is.EqualTo(7));
            }
        }
    }
}
