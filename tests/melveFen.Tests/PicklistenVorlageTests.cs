/*
 * Drives the pick list template form and the template list as shown WinForms forms against a
 * FakeConnection that answers each statement by its text and records what was sent. SetUp points
 * DB.Verbindung at that connection before the core startup runs, and hooks Application.Idle to
 * close and count modal forms so that a message box or a nested editor cannot block a test.
 * TearDown unhooks the handler and restores the connection factory. Each test acts through buttons
 * and controls, then checks the recorded statements and their parameters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using drariLin.Tests;
using melveFen.Forms.WMS;
using melveFen.WawiKern;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The WMS pick list template (PicklistenVorlage, which 040's pick list choice opens for a template and the template list
    /// opens to edit one): a chosen template makes a pick list through a copy of its settings, and a template is saved only under
    /// a name (faked connection).
    /// </summary>
    [TestFixture]
    public class PicklistenVorlageTests
    {
        /// <summary>
        /// Recreated in each SetUp; the tests read their assertions from its Sent, Inserted and
        /// Statements.
        /// </summary>
        private FakeConnection fake;
        /// <summary>
        /// Counts the modal forms the idle handler closed; the empty-name save and the list's edit
        /// button each expect exactly one.
        /// </summary>
        private int nMeldungen;
        /// <summary>
        /// Kept in a field so TearDown removes this same delegate; a handler left on
        /// Application.Idle would keep closing forms in later tests.
        /// </summary>
        private EventHandler idle;

        [SetUp]
        public void SetUp()
        {
            // Template 7 of warehouse 2 covers places A to C; the insert answers give the copy key
            // 8 and the pick list key 40, which the first test expects back.
            fake = new FakeConnection((sql, parameters) =>
            {
                // The template may be read with a plain or a bracketed table name; both get the
                // same row.
                if (sql.Contains("FROM tPicklisteVorlage") || sql.Contains("FROM [tPicklisteVorlage]"))
                    return FakeConnection.Row("kPicklisteVorlage", 7, "kWarenlager", 2, "cName", "Express", "nIstVorlage", 1, "nQuickSlot", 0,
                        "nEinArtikelPickliste", 0, "nMobilerPacktisch", 0, "kRollendeKommissionierungPickwagen", 0,
                        "cWarenLagerPlatzVon", "A", "cWarenLagerPlatzBis", "C", "kBestellNr", 0, "kBenutzer", 1, "dAngelegt", new DateTime(2026, 1, 2));
                if (sql.StartsWith("INSERT INTO tPicklisteVorlage", StringComparison.Ordinal))
                    return FakeConnection.Row("kPicklisteVorlage", 8);
                // One open order position of 2 pieces of article 3, while the stock answer below
                // holds 5 of it at place 31.
                if (sql.StartsWith("SELECT Pos.kBestellPos", StringComparison.Ordinal))
                    return FakeConnection.Row("kBestellPos", 11, "kBestellung", 5, "kArtikel", 3, "fOffen", 2.0);
                if (sql.StartsWith("SELECT Eingang.kWarenLagerEingang", StringComparison.Ordinal))
                    return FakeConnection.Row("kWarenLagerEingang", 21, "kArtikel", 3, "kWarenLagerPlatz", 31, "fAnzahlAktuell", 5.0);
                if (sql.StartsWith("INSERT INTO tPickliste (", StringComparison.Ordinal))
                    return FakeConnection.Row("kPickliste", 40);
                return null;
            });
            // Every connection the forms ask for is this one instance, so all statements land in
            // one record.
            DB.Verbindung = () => fake;
            WawiKernStartup.Run(0, false);
            // A message box is closed as soon as it waits for the user.
            nMeldungen = 0;
            // Application.Idle is raised while a modal form's message loop waits for input;
            // closing the first visible modal form ends that wait, one form per Idle event, each
            // counted.
            idle = (sender, e) =>
            {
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
            // Puts back the library's factory so later fixtures do not reach this test's
            // connection.
            DB.Verbindung = DB.ConnectionFactory;
        }

        [Test]
        public void AChosenTemplate_MakesAPickList_ThroughACopyOfItsSettings()
        {
            using (var oVorlage = new PicklistenVorlage(false, 0, 2, 7, false))
            {
                oVorlage.Show();
                // The lower place bound A comes from cWarenLagerPlatzVon of the template row.
                Assert.That(oVorlage.controlAuswahlA.Text, Is.EqualTo("A"));
                // Changing the upper bound from C to B shows whether the pick list is made from
                // the edited copy rather than from the stored template.
                oVorlage.controlAuswahlB.Text = "B";

                oVorlage.buttonPicklisteErstellen.PerformClick();

                Assert.That(oVorlage.kPickliste, Is.EqualTo(40));
                Assert.That(oVorlage.DialogResult, Is.EqualTo(DialogResult.OK));
            }
            // The copy written from the chosen template has nIstVorlage 0, so it is not itself a
            // template.
            Assert.That(fake.Inserted("tPicklisteVorlage", "nIstVorlage"), Is.EqualTo(0));
            Assert.That(fake.Sent("SELECT Eingang.kWarenLagerEingang").Single()["@cBis"], Is.EqualTo("B"));
            var oPickliste = fake.Sent("INSERT INTO tPickliste (").Single();
            // The pick list points at the copy 8, not the template 7, and keeps warehouse 2.
            Assert.That(new[] { oPickliste["@kPicklisteVorlage"], oPickliste["@kWarenLager"] }, Is.EqualTo(new object[] { 8, 2 }));
            // The open quantity 2.0 of position 11 arrives as decimal 2, not the 5 on hand.
            Assert.That(fake.Sent("INSERT INTO tPicklistePos").Single()["@fAnzahl"], Is.EqualTo(2m));
        }

        [Test]
        public void TheTemplateList_ShowsTheWarehousesTemplates_AndOpensTheChosenOneToEdit()
        {
            using (var oListe = new PicklisteVorlagenListe(2))
            {
                oListe.Show();
                Assert.That(oListe.lbVorlagen.Items.Count, Is.EqualTo(1));
                // The list reads only templates (nIstVorlage = 1) of the warehouse 2 passed to its
                // constructor.
                Assert.That(fake.Sent("SELECT * FROM tPicklisteVorlage WHERE nIstVorlage = 1 AND kWarenlager").Single()["@kWarenLager"], Is.EqualTo(2));

                oListe.lbVorlagen.SelectedIndex = 0;
                // Editing opens a modal editor, which the idle handler closes at once.
                oListe.btnBearbeiten.PerformClick();
            }
            // The editor was opened (and closed at once) for the chosen template; the list was read again after it.
            Assert.That(nMeldungen, Is.EqualTo(1));
            // The second read is the refresh after the editor returns.
            Assert.That(fake.Sent("SELECT * FROM tPicklisteVorlage WHERE nIstVorlage = 1 AND kWarenlager").Count, Is.EqualTo(2));
        }

        [Test]
        public void ATemplateWithoutName_IsNotSaved_WithOneItIsSavedAsTemplate()
        {
            using (var oVorlage = new PicklistenVorlage(false, 1, 2, 7, false))
            {
                oVorlage.Show();
                // A name of only a space counts as no name: a modal message is shown and closed,
                // and nothing is written.
                oVorlage.textBoxName.Text = " ";
                oVorlage.buttonSpeichern.PerformClick();
                Assert.That(nMeldungen, Is.EqualTo(1));
                Assert.That(fake.Statements.Any(s => s.Key.StartsWith("UPDATE tPicklisteVorlage", StringComparison.Ordinal)), Is.False);

                oVorlage.textBoxName.Text = "Express 2";
                oVorlage.buttonSpeichern.PerformClick();
                Assert.That(oVorlage.DialogResult, Is.EqualTo(DialogResult.OK));
            }
            // The last UPDATE is the successful save; its Value holds the parameters by name.
            var oUpdate = fake.Statements.Last(s => s.Key.StartsWith("UPDATE tPicklisteVorlage", StringComparison.Ordinal));
            Assert.That(oUpdate.Value.Values, Does.Contain("Express 2"));
            // The update's key parameter is the edited template 7, so the existing template is
            // changed rather than a new one added.
            Assert.That(oUpdate.Value["@pk0"], Is.EqualTo(7));
        }
    }
}
