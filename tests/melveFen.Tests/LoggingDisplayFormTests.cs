/*
 * Checks the module log dialog with two message lists added one after the other, the first plain
 * and the second with titles. The lists are expected to become tabs inside panel1, and the dialog
 * header's text and description are expected to switch with the selected tab. A fake connection
 * that answers every query with null stands in for the database, and the finally block puts back
 * the real connection factory.
 */
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Modules.LoggingDisplayForm;
using NUnit.Framework;
using privaNix;

namespace melveFen.Tests
{
    /// <summary>
    /// The system log display of the modules: one list of messages fills the dialog; a second one turns both into
    /// tabs, and the header follows the selected tab.
    /// </summary>
    [TestFixture]
    public class LoggingDisplayFormTests
    {
        [Test]
        public void TwoLists_BecomeTabs_AndTheHeaderFollowsTheSelectedTab()
        {
            // The lists read their display options (alternating colours) from the database: none are set.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                using (var form = new LoggingDisplayForm(cylatroFooterType.OK))
                {
                    // The asserts read the arguments as tab text, header title, header
                    // description, the messages and then the column heading or headings.
                    form.addListeMeldungen("Fehler", "Abgleich", "Diese Meldungen traten auf.", new[] { "Artikel 4711 fehlt", "Shop antwortet nicht" }, "Meldung");
                    form.addListeTitelMeldungen("Hinweise", "Hinweise zum Abgleich", "Zur Kenntnis.", new[] { new TitleMessagePair { Title = "Bild", Message = "zu groß" } }, "Titel", "Meldung");
                    form.Show();

                    var tabs = form.Controls.OfType<Panel>().Single(p => p.Name == "panel1").Controls.OfType<TabControl>().Single();
                    var header = form.Controls.OfType<cylatroDialogHeader>().Single();
                    // Tab order follows the order of the add calls, and before any selection the
                    // header shows the first tab's title.
                    Assert.That(tabs.TabPages.Cast<TabPage>().Select(t => t.Text), Is.EqualTo(new[] { "Fehler", "Hinweise" }));
                    Assert.That(header.Text, Is.EqualTo("Abgleich"));
                    // The first tab's list holds one item per message string, in the order given.
                    var meldungen = (talteNor.cylatroListViewEx.cylatroListViewEx)tabs.TabPages[0].Controls.Find("listViewMeldungen", true)[0];
                    Assert.That(meldungen.Items.Count, Is.EqualTo(2));
                    Assert.That(meldungen.Items[1].Text, Is.EqualTo("Shop antwortet nicht"));

                    // Setting SelectedIndex raises the tab change that the header is expected to
                    // follow.
                    tabs.SelectedIndex = 1;
                    Assert.That(header.Text, Is.EqualTo("Hinweise zum Abgleich"));
                    Assert.That(header.Description, Is.EqualTo("Zur Kenntnis."));
                    // The OK footer type is expected to give btnOK the OK result, so that button
                    // closes the dialog with it.
                    Assert.That(((Button)form.Controls.Find("btnOK", true)[0]).DialogResult, Is.EqualTo(DialogResult.OK));
                }
            }
            finally
            {
                // The finally block restores the library's connection factory, not a saved earlier
                // value.
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
