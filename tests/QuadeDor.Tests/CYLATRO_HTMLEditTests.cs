/*
 * Tests CYLATRO_HTMLEdit by driving its modal editor from the UI thread's idle loop. SetUp gives
 * the record layer a fake that answers the two stylesheet options and the base path of the display
 * settings. Bearbeiten subscribes a one-shot Application.Idle handler that waits for the visible
 * form named HTMLEdit, passes it to a callback and always unsubscribes in finally. Klicken presses
 * a button of the form's dialog footer. The single test edits twice, once confirmed with OK and
 * once with Cancel, and compares the returned documents.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using privaNix;
using talteNor.cylatroListViewEx;

namespace QuadeDor.Tests
{
    /// <summary>
    /// CYLATRO_HTMLEdit, as the main program calls it: 001's HTML editor (Forms/HTMLEdit/HTMLEdit) with the stylesheets of
    /// the display settings (tOptions, faked); OK hands back the whole document with umlauts and euro as entities.
    /// </summary>
    [TestFixture]
    public class CYLATRO_HTMLEditTests
    {
        [SetUp]
        public void Database()
        {
            // A new FakeConnection for each opened connection. Its answers depend only on the SQL
            // text and parameters, so every instance answers alike.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) =>
            {
                // Both stylesheet options come from one IN query. Only CssUrl lies under the base
                // path answered below; CssUrl2 points elsewhere.
                if (sql.StartsWith("SELECT * FROM tOptions WHERE cKey IN"))
                {
                    var table = new DataTable();
                    table.Columns.Add("kOption", typeof(int));
                    table.Columns.Add("cKey", typeof(string));
                    table.Columns.Add("cValue", typeof(string));
                    table.Rows.Add(1, "CssUrl", "https://shop.example/css/style.css");
                    table.Rows.Add(2, "CssUrl2", "https://cdn.example/fremd.css");
                    return table;
                }

                // Only the key Basispfad gets a value; any other single-option read returns null.
                return sql.StartsWith("SELECT cValue FROM tOptions") && Equals(parameters["@cKey"], "Basispfad") ? FakeConnection.Row("cValue", "https://shop.example/") : null;
            });
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        private static int Bearbeiten(string html, Action<Form> bedienen, out string ergebnis)
        {
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // The editor is modal, so the entry point blocks. Its message loop raises Idle,
                // and the handler checks each time for the visible form.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "HTMLEdit");
                if (form == null)
                    return;
                // Removed before the callback runs, so the clicks and the idle events they cause
                // do not start the callback again.
                Application.Idle -= idle;
                bedienen(form);
            };
            Application.Idle += idle;
            try
            {
                // Returns only after the callback has closed the form, with the result code and
                // the document together.
                return new CQuadeDor().CYLATRO_HTMLEdit("127.0.0.1,1", "eazybusiness", "sa", "x", 1, html, "", "", "", out ergebnis);
            }
            finally
            {
                // Also removed here, in case the form never appeared.
                Application.Idle -= idle;
            }
        }

        /// <summary>
        /// Finds the footer control by name anywhere in the form and clicks its button of the given
        /// type.
        /// </summary>
        private static void Klicken(Form form, cylatroFooterType button)
        {
            ((cylatroDialogFooter)form.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(button).PerformClick();
        }

        [Test]
        public void HTMLEdit_OffersTheShopsStylesheets_OkHandsBackTheDocumentWithTheChosenOneAndEntities_CancelNothing()
        {
            string[] angeboten = null;
            // Input with umlauts, ß, a non-breaking space entity and the euro sign; the expected
            // output below has all of them as entities.
            int ok = Bearbeiten("<p>Größe&nbsp;XL für 5 €</p>", form =>
            {
                var css = (cylatroListViewExFilterComboBox)form.Controls.Find("cbCSS", true).Single();
                angeboten = css.Items.Cast<cylatroComboBoxFilterItem>().Select(i => i.Name).ToArray();
                // Index 1 is style.css, the only offered file after "Keine".
                css.SelectedIndex = 1;
                Klicken(form, cylatroFooterType.OK);
            }, out string dokument);
            // A second, independent edit, cancelled at once.
            int abgebrochen = Bearbeiten("<p>Größe</p>", form => Klicken(form, cylatroFooterType.Cancel), out string nichts);

            // Only the files under the shop's base path are offered, after "Keine".
            Assert.That(angeboten, Is.EqualTo(new[] { "Keine", "style.css" }));
            Assert.That(ok, Is.EqualTo(0));
            Assert.That(dokument, Does.Contain("<link rel=\"stylesheet\" href=\"https://shop.example/css/style.css\" type=\"text/css\" media=\"screen\" />")
                .And.Contains("<body><p>Gr&ouml;&szlig;e&nbsp;XL f&uuml;r 5 &euro;</p></body>"));
            // Cancel also returns 0; only the empty output tells it apart from OK.
            Assert.That(abgebrochen, Is.EqualTo(0));
            Assert.That(nichts, Is.Empty);
        }
    }
}
