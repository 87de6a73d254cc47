/*
 * Drives the developer tools dialog through the WinForms message loop: an Application.Idle handler
 * watches the open forms, clicks the mapper button on the tools window and closes that window,
 * then fills the mapper's variable file, template and kind, runs its OK rule and clicks OK. SetUp
 * gives each test a connection that answers every statement with an empty table, plus a fresh
 * temporary folder. TearDown restores the connection factory and removes the folder. The test then
 * checks the return code, that OK was enabled, and the rewritten template.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using privaNix;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The developer tools (036 CYLATRO_EntwicklerTools) open the first commit's List &amp; Label mapper, which renames the
    /// variables of the chosen templates after the lines of the variable file that name the template's kind.
    /// </summary>
    [TestFixture]
    public class EntwicklerToolsTests
    {
        private string _ordner;

        [SetUp]
        public void SetUp()
        {
            // Every statement gets null from the function, which the fake turns into an empty
            // table, so no reading code finds rows.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => null);
            _ordner = Path.Combine(Path.GetTempPath(), "EntwicklerToolsTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_ordner);
        }

        [TearDown]
        public void TearDown()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            Directory.Delete(_ordner, true);
        }

        [Test]
        public void ListAndLabelMapper_RenamesTheTemplatesVariablesByTheLinesOfItsKind()
        {
            string variablen = Path.Combine(_ordner, "Variablen.csv");
            // Each line is kind;old name;new name. The expected text shows the lines are matched
            // to the kind RECHNUNG without regard to case, so both the RECHNUNG and rechnung lines
            // apply and the Lieferschein line does not.
            File.WriteAllLines(variablen, new[] { "RECHNUNG;Rechnung.Nr;Rechnung.Nummer", "Lieferschein;Kunde.Name;Lieferadresse.Name", "rechnung;Kunde.Name;Rechnungsadresse.Name" });
            string vorlage = Path.Combine(_ordner, "Rechnung.lst");
            File.WriteAllText(vorlage, "Text=CYLATRO WaWi - Basis-Rechnung-1\r\nFormula=Rechnung.Nr + Rechnung.Nr2 + Kunde.Name\r\n");

            // okWarFrei keeps OK's enabled state from before the click; geoeffnet lets the mapper
            // button be clicked only once, since Idle fires again and again.
            bool okWarFrei = false, geoeffnet = false;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form werkzeuge = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "EntwicklerToolsController");
                Form mapper = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "ListAndLabelMapper");
                // The mapper is looked for first, so once it is up it is filled and confirmed
                // rather than the tools window being handled again.
                if (mapper != null)
                {
                    // What the two file choices leave: the variable file, the template and its kind, then the OK rule.
                    ((TextBox)mapper.Controls.Find("tbVarFile", true).Single()).Text = variablen;
                    ((ListBox)mapper.Controls.Find("lbVorlagen", true).Single()).Items.Add(vorlage);
                    ((ListBox)mapper.Controls.Find("lbVorgangsart", true).Single()).Items.Add("RECHNUNG");
                    // The controls are filled in code, so the private OK rule is called by
                    // reflection to update OK before its state is read.
                    mapper.GetType().GetMethod("checkButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mapper, null);
                    Button ok = ((cylatroDialogFooter)mapper.Controls.Find("dfFooter", true).Single()).getButton(cylatroFooterType.Ok);
                    okWarFrei = ok.Enabled;
                    ok.PerformClick();
                }
                else if (werkzeuge != null && !geoeffnet)
                {
                    // Set before the click, so an Idle event raised before the click returns does
                    // not click a second time.
                    geoeffnet = true;
                    ((Button)werkzeuge.Controls.Find("btnListAndLabelMapper", true).Single()).PerformClick();
                    werkzeuge.Close();
                }
            };
            // The handler must be attached before the call below, which only returns once the
            // dialogs are closed.
            Application.Idle += idle;
            int ergebnis;
            try
            {
                ergebnis = new CQuadeDor().CYLATRO_EntwicklerTools("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            }
            finally
            {
                // Removed even when the call throws, so later tests are not driven by this
                // handler.
                Application.Idle -= idle;
            }

            Assert.That(ergebnis, Is.EqualTo(0));
            Assert.That(okWarFrei, Is.True);
            // Rechnung.Nr2 stays as it is, so only the whole name Rechnung.Nr is replaced, not
            // every name that starts with it.
            Assert.That(File.ReadAllText(vorlage), Is.EqualTo("Text=CYLATRO WaWi - Basis-Rechnung-1\r\nFormula=Rechnung.Nummer + Rechnung.Nr2 + Rechnungsadresse.Name\r\n"));
        }
    }
}
