/*
 * Drives the manufacturers' screen from an idle handler while CYLATRO_HerstellerVerwalten holds
 * its modal window open, with the database replaced by a FakeConnection that picks each reply by
 * how the SQL text begins. The first test reads the loaded name and description, edits them, adds
 * a manufacturer and saves through the dialog footer, then checks the statements the fake
 * recorded. The second switches to the description tab, opens the HTML editor, confirms it and
 * reads back the text it wrote. Both tests restore prireTec.DB.Verbindung and remove their idle
 * handler in finally, because later tests share them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The manufacturers' management (CYLATRO_HerstellerVerwalten): the screen lists tHersteller with the texts of the
    /// chosen language, and Speichern writes the changed and the new manufacturer and the texts; its HTML editor is the older
    /// one (LegacyHtmlEditForm) where the editor page is missing.
    /// </summary>
    [TestFixture]
    public class HerstellerVerwaltungTests
    {
        [Test]
        public void HerstellerVerwalten_ShowsTheManufacturers_AndSavesTheChangedAndTheNewOne()
        {
            // Replies by prefix: the used languages give language 1, the manufacturer read gives
            // manufacturer 3, the text read gives description "alt", the count gives 1, and the
            // insert of a new manufacturer hands back key 9. Any other statement gets null.
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tSpracheUsed", StringComparison.Ordinal))
                    return FakeConnection.Row("kSprache", 1, "cNameDeu", "Deutsch", "nStandard", 1);
                // The full read and the TOP 0 read get the same row, so the columns match
                // whichever one the screen issues.
                if (sql.StartsWith("SELECT * FROM tHersteller", StringComparison.Ordinal) || sql.StartsWith("SELECT TOP 0 * FROM tHersteller", StringComparison.Ordinal))
                    return FakeConnection.Row("kHersteller", 3, "cName", "Acme", "cHomepage", "acme.example", "nSortNr", (short)2);
                if (sql.StartsWith("SELECT kSprache, cBeschreibung", StringComparison.Ordinal))
                    return FakeConnection.Row("kSprache", 1, "cBeschreibung", "alt", "cMetaTitle", "", "cMetaKeywords", "", "cMetaDescription", "");
                if (sql.StartsWith("SELECT COUNT(*) FROM tHersteller", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 1);
                if (sql.StartsWith("INSERT INTO tHersteller", StringComparison.Ordinal))
                    return FakeConnection.Row("kHersteller", 9);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string angezeigt = null;
            // Runs on every idle of the screen's modal loop and acts only once: it waits for a
            // visible HerstellerForm and stops after angezeigt has been set.
            EventHandler idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<melveFen.Forms.Einstellungen.Hersteller.HerstellerForm>().FirstOrDefault(f => f.Visible);
                if (form == null || angezeigt != null)
                    return;
                TextBox Feld(string name) => (TextBox)form.Controls.Find(name, true).Single();
                // Read before any edit, so the assertion sees the loaded values, "Acme|alt".
                angezeigt = Feld("txtName").Text + "|" + Feld("txtBeschreibung").Text;
                // The edits go to manufacturer 3, which is the one loaded. Adding the new
                // manufacturer and saving follow.
                Feld("txtName").Text = "Acme GmbH";
                Feld("txtBeschreibung").Text = "neu";
                ((Button)form.Controls.Find("btnHerstellerAnlegen", true).Single()).PerformClick();
                ((privaNix.cylatroDialogFooter)form.Controls.Find("dialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.Speichern).PerformClick();
            };
            // Bound: a screen still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            // After a minute every open manufacturer form is closed. This ends the modal call so
            // the asserts run and report what is missing.
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.Einstellungen.Hersteller.HerstellerForm>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                int result = new CQuadeDor().CYLATRO_HerstellerVerwalten("127.0.0.1,1", "Wawi", "sa", "x", 1);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(angezeigt, Is.EqualTo("Acme|alt"));
                // The update carries the edited name and the insert carries the default name. The
                // text row is written for key 3, not the new key 9, and holds the edited
                // description.
                Assert.That(fake.Sent("UPDATE tHersteller SET").Single().Values, Does.Contain("Acme GmbH"));
                Assert.That(fake.Sent("INSERT INTO tHersteller").Single().Values, Does.Contain("Neuer Hersteller"));
                var texte = fake.Sent("INSERT INTO dbo.tHerstellerSprache").Single();
                Assert.That(texte["@kHersteller"], Is.EqualTo(3));
                Assert.That(texte["@cBeschreibung"], Is.EqualTo("neu"));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void HerstellerVerwalten_HtmlEditor_WithoutTheEditorPage_TheOlderEditorHandsBackTheDescriptionWithEntities()
        {
            // Only the language and manufacturer reads answer. Each connection gets a fresh fake,
            // because nothing recorded is checked.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tSpracheUsed", StringComparison.Ordinal) ? FakeConnection.Row("kSprache", 1, "cNameDeu", "Deutsch", "nStandard", 1)
                : sql.StartsWith("SELECT * FROM tHersteller", StringComparison.Ordinal) ? FakeConnection.Row("kHersteller", 3, "cName", "Acme", "cHomepage", "", "nSortNr", (short)2)
                : null);
            Form editor = null;
            string beschreibung = null;
            EventHandler idle = (sender, e) =>
            {
                // The editor opens modally from the click below, and its own loop raises idle. An
                // open editor is therefore handled first: OK closes it and lets the click return.
                Form offen = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f is melveFen.Forms.HTMLEdit.IHtmlEditor);
                var form = Application.OpenForms.OfType<melveFen.Forms.Einstellungen.Hersteller.HerstellerForm>().FirstOrDefault(f => f.Visible);
                if (offen != null)
                {
                    editor = offen;
                    ((privaNix.cylatroDialogFooter)offen.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick();
                }
                else if (form != null && beschreibung == null)
                {
                    ((TabControl)form.Controls.Find("tcHersteller", true).Single()).SelectedIndex = 1;
                    var text = (TextBox)form.Controls.Find("txtBeschreibung", true).Single();
                    // Umlauts, ß and the euro sign are present so the older editor's entity output
                    // can be checked. &nbsp; is already an entity and stays as it is.
                    text.Text = "<p>Größe&nbsp;XL für 5 €</p>";
                    ((Button)form.Controls.Find("btnHTMLEditor", true).Single()).PerformClick();
                    // Read after the editor has closed, so it holds what the editor wrote back
                    // into the field.
                    beschreibung = text.Text;
                    form.Close();
                }
            };
            Application.Idle += idle;
            try
            {
                Assert.That(new CQuadeDor().CYLATRO_HerstellerVerwalten("127.0.0.1,1", "Wawi", "sa", "x", 1), Is.EqualTo(0));
            }
            finally
            {
                Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }

#pragma warning disable CS0618
            // LegacyHtmlEditForm is marked obsolete, so warning CS0618 is switched off around this
            // check.
            Assert.That(editor, Is.InstanceOf<melveFen.Forms.HTMLEdit.LegacyHtmlEditForm>());
#pragma warning restore CS0618
            Assert.That(beschreibung, Is.EqualTo("<p>Gr&ouml;&szlig;e&nbsp;XL f&uuml;r 5 &euro;</p>"));
        }
    }
}
