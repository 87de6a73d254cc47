/*
 * Runs the modal duplicate dialog through an Application.Idle handler, which fires while the
 * dialog's message loop blocks Run. The handler reads the suggested name, enters A-1 and clicks
 * OK. The fake counts A-1 as taken, so a modal message appears; the handler closes it, then enters
 * A-2. The fake also answers the source article query and the copy batch. The test checks the
 * returned number and the single copy statement's parameters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.ArtikelDuplizieren;
using NUnit.Framework;
using privaNix;

namespace melveFen.Tests
{
    /// <summary>
    /// Duplicating an article (036 CYLATRO_ArtikelDuplizieren): the dialog shows the source article's name for the copy,
    /// refuses a number that is taken and asks again, and creates the copy under the number entered.
    /// </summary>
    [TestFixture]
    public class ArtikelDuplizierenTests
    {
        [Test]
        public void Run_ATakenNumberIsRefused_TheCopyIsCreatedUnderTheNextNumber()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT tArtikel.cArtNr", StringComparison.Ordinal))
                    return FakeConnection.Row("cArtNr", "A-1", "cName", "Tasse", "fArtGewicht", 0.0, "fGewicht", 0.0, "fBreite", 0.0, "fHoehe", 0.0, "fLaenge", 0.0, "fEKNetto", 0.0);
                // A count of 1 only for A-1, so every other number is free.
                if (sql.StartsWith("SELECT COUNT(*) FROM dbo.tArtikel", StringComparison.Ordinal))
                    return FakeConnection.Row("nAnzahl", (string)parameters["@cArtNr"] == "A-1" ? 1 : 0);
                // The copy batch answers with new key 8.
                if (sql.StartsWith("SET XACT_ABORT ON", StringComparison.Ordinal))
                    return FakeConnection.Row("kNeu", 8);
                return null;
            });
            string cName = null;
            // Steps: 0 before any entry, 1 after A-1 is submitted and the refusal is awaited, 2
            // after the refusal is closed, and 3 after A-2 is submitted.
            int nSchritt = 0;
            EventHandler eingabe = (_, _) =>
            {
                // Any modal form other than the dialog is taken for the refusal message.
                var oMeldung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is ArtikelDuplizierenView));
                var oView = Application.OpenForms.OfType<ArtikelDuplizierenView>().FirstOrDefault(f => f.Visible);
                if (oMeldung != null && nSchritt == 1)
                {
                    nSchritt = 2;
                    oMeldung.Close();
                }
                else if (oView != null && oMeldung == null && (nSchritt == 0 || nSchritt == 2))
                {
                    // ?? keeps the name read on the first pass, so the second pass cannot
                    // overwrite it.
                    cName = cName ?? oView.Controls.Find("NameTextBox", true)[0].Text;
                    ((CheckBox)oView.Controls.Find("ZielArtikelOeffnenCheckbox", true)[0]).Checked = false;
                    oView.Controls.Find("NummerTextBox", true)[0].Text = nSchritt == 0 ? "A-1" : "A-2";
                    nSchritt++;
                    ((cylatroDialogFooter)oView.Controls.Find("DialogFooter", true)[0]).getButton(cylatroFooterType.OK).PerformClick();
                }
            };
            // Restored in finally to the program's ConnectionFactory.
            prireTec.DB.Verbindung = () => fake;
            Application.Idle += eingabe;
            try
            {
                string cNeu = ArtikelDuplizierenController.Run(7);

                Assert.That(cName, Is.EqualTo("Tasse"));
                // 3 proves both entries were made and the refusal was closed once.
                Assert.That(nSchritt, Is.EqualTo(3));
                Assert.That(cNeu, Is.EqualTo("A-2"));
                var kopien = fake.Sent("SET XACT_ABORT ON");
                // A single copy statement: the refused A-1 must not have produced one.
                Assert.That(kopien.Count, Is.EqualTo(1));
                Assert.That(kopien[0]["@kArtikel"], Is.EqualTo(7));
                Assert.That(kopien[0]["@cArtNr"], Is.EqualTo("A-2"));
                Assert.That(kopien[0]["@cName"], Is.EqualTo("Tasse"));
                // nAlleNamen is sent as 0.
                Assert.That(kopien[0]["@nAlleNamen"], Is.EqualTo(0));
            }
            finally
            {
                // Unhooked so later tests' idle events do not drive forms.
                Application.Idle -= eingabe;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
