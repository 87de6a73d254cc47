/*
 * Opens the attachment dialog for invoice mail texts against a fake that answers only queries on
 * tMailTexteAnhang, with one attachment. The test checks that the list holds it, clicks OK in the
 * footer, and expects DialogResult OK and an UPDATE on that table. The TearDown restores the
 * connection factory even when an assertion fails.
 */
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.EMail;
using NUnit.Framework;
using privaNix;
using talteNor.cylatroListViewEx;
using prireTec.classes.solsaTec;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The mail screens of 001: the attachments of a mail text (settings).
    /// </summary>
    [TestFixture]
    public class MailScreensTests
    {
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void PDFMailAnhaenge_ListsTheStoredAttachmentsAndSavesThemOnOk()
        {
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM tMailTexteAnhang")
                ? FakeConnection.Row("kMailTexteAnhang", 2, "cName", "AGB.pdf", "kType", 3, "kSprache", 1, "rownum", 1L)
                : null);
            prireTec.DB.Verbindung = () => fake;

            using (var form = new PDFMailAnhaenge(cylatroMailtexte.cylatroMailtexteTypes.Rechnung, 1))
            {
                form.Show();
                var liste = (cylatroListViewEx)form.Controls.Find("cylatroListViewEx1", true).Single();
                Assert.That(liste.DataObjectList.Cast<cylatroMailtexteanhang>().Select(a => a.cName), Is.EqualTo(new[] { "AGB.pdf" }));

                var footer = (cylatroDialogFooter)form.Controls.Find("cylatroDialogFooter1", true).Single();
                footer.getButton(cylatroFooterType.OK).PerformClick();

                Assert.That(form.DialogResult, Is.EqualTo(DialogResult.OK));
                // Each Some is checked on its own, so the table name and the UPDATE may come from
                // different statements.
                Assert.That(fake.Statements.Select(s => s.Key), Has.Some.Contains("tMailTexteAnhang").And.Some.StartsWith("UPDATE"));
            }
        }
    }
}
