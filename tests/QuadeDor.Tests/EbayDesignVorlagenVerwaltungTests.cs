/*
 * Tests the eBay design-template management against a fake database with two active templates, 4
 * "Standard" and 5 "alt", one custom text Garantie, and an empty ebay_user table, so no eBay
 * account exists. MitDatenbank installs a fake as both connection factories, runs an action and
 * restores the factories and the connection state, and the rendering fixture uses it too. The
 * first test drives the management window from Application.Idle: it reads the list and the button
 * texts, deletes one template and confirms with OK. The second calls SyncToDatabase directly after
 * renaming the custom text and checks the statements written and the upload failures reported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Database;
using melveFen.Staging.EbayVorlagenVerwaltung.Presentation;
using NUnit.Framework;
using prireTec.classes.Models.Ebay.Repositories;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The eBay design templates' management (CYLATRO_EbayDesignVorlagenVerwaltung) on the first commit's list EbayVorlagen:
    /// the active templates with HTML, a custom text ("Garantie") and no eBay account, so an upload cannot reach the service.
    /// </summary>
    [TestFixture]
    public class EbayDesignVorlagenVerwaltungTests
    {
        private static FakeConnection Datenbank()
        {
            return new FakeConnection((sql, p) =>
            {
                // Template 4 uses the custom text Garantie and the tag Titel, while template 5
                // uses only Titel; the rename test depends on this difference.
                if (sql.StartsWith("SELECT v.kEbayHtmlTemplate", StringComparison.Ordinal))
                {
                    var vorlagen = new DataTable();
                    foreach (string spalte in new[] { "kEbayHtmlTemplate", "cHtmlTemplateName", "cTemplateSyteName", "kEbayHtmlTemplateData", "cHtml" })
                        vorlagen.Columns.Add(spalte, typeof(string));
                    vorlagen.Rows.Add("4", "Standard", "Germany", "8", "<p>{{ Garantie }}</p><p>{{ Titel | upcase }}</p>");
                    vorlagen.Rows.Add("5", "alt", "Germany", "9", "<p>{{ Titel }}</p>");
                    return vorlagen;
                }
                if (sql.StartsWith("SELECT cName, cText FROM dbo.tEbayHTMLTemplateEigenerText", StringComparison.Ordinal))
                    return FakeConnection.Row("cName", "Garantie", "cText", "2 Jahre");
                // An empty table with only the key column means no eBay account is found.
                if (sql.Contains("FROM ebay_user"))
                {
                    var konten = new DataTable();
                    konten.Columns.Add("kEbayUser", typeof(int));
                    return konten;
                }
                return null;
            });
        }

        /// <summary>
        /// The restore runs in finally, so a failing assertion inside the action still puts the
        /// connections back.
        /// </summary>
        internal static void MitDatenbank(FakeConnection fake, Action aktion)
        {
            var stand = new melveFen.Tests.Verbindungsstand();
            var verbindung = prireTec.DB.Verbindung;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            prireTec.DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                aktion();
            }
            finally
            {
                prireTec.DB.Verbindung = verbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
            }
        }

        [Test]
        public void EbayDesignVorlagenVerwaltung_ListsTheActiveTemplatesByName_AndOkMarksTheRemovedOneDeleted()
        {
            var fake = Datenbank();
            List<string> gezeigt = null;
            string[] texte = null;
            EventHandler idle = (sender, e) =>
            {
                // The window is found by its lbVorlagen control; the check on gezeigt makes the
                // script run once.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.Find("lbVorlagen", true).Any());
                if (form == null || gezeigt != null)
                    return;
                var liste = (ListBox)form.Controls.Find("lbVorlagen", true).Single();
                // The list is in name order, so "alt" comes before "Standard" even though template
                // 4 is returned first.
                gezeigt = liste.Items.Cast<object>().Select(v => v.ToString()).ToList();
                texte = new[] { form.Text }.Concat(new[] { "btnLoeschen", "btnOk", "btnAbbrechen" }.Select(knopf => form.Controls.Find(knopf, true).Single().Text)).ToArray();
                // Index 0 is "alt", which is template 5, so 5 is the one expected in the nDeleted
                // UPDATE.
                liste.SelectedIndex = 0;
                ((Button)form.Controls.Find("btnLoeschen", true).Single()).PerformClick();
                ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                MitDatenbank(fake, () =>
                    Assert.That(new CQuadeDor().CYLATRO_EbayDesignVorlagenVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0)));
            }
            finally
            {
                Application.Idle -= idle;
            }

            Assert.That(gezeigt, Is.EqualTo(new[] { "alt", "Standard" }));
            // The window's texts are the first commit's (EbayDesignVorlagenResources, whose values are their keys).
            Assert.That(texte, Is.EqualTo(new[] { "EbayDesignVorlagen_HeaderTitle", "EbayVorlagenListe_Button_Loeschen", "EbayDesignVorlagen_Button_OK", "EbayDesignVorlagen_Button_Cancel" }));
            var geloescht = fake.Sent("UPDATE dbo.tEbayHTMLTemplate SET nDeleted = 1");
            // The UPDATE has a single parameter, the deleted template's key.
            Assert.That(geloescht.Select(w => Convert.ToInt32(w.Values.Single())), Is.EqualTo(new[] { 5 }));
            Assert.That(fake.Sent("UPDATE dbo.tEbayHTMLTemplateData"), Is.Empty, "nothing was changed, so nothing is written");
            // Exactly one DELETE of template data is expected.
            Assert.That(fake.Sent("DELETE d FROM dbo.tEbayHTMLTemplateData"), Has.Count.EqualTo(1));
        }

        [Test]
        public void SyncToDatabase_ARenamedCustomTextIsRenamedInTheTemplatesThatUseIt_WhichAreSavedWithTheirTags_AndAFailedUploadIsReportedTwice()
        {
            var fake = Datenbank();
            var gemeldet = new List<UploadFailedEventArgs>();
            MitDatenbank(fake, () =>
            {
                // The repository is set on the list explicitly; its single custom text is then
                // renamed before syncing.
                var vorlagen = new EbayVorlagen { TemplateVorschauTemplateTagRepository = new TemplateVorschauTemplateTagRepository() };
                vorlagen.TemplateVorschauTemplateTagRepository.EigeneTexte.Single().Name = "Gewaehrleistung";
                vorlagen.OnUploadFailed += gemeldet.Add;
                vorlagen.SyncToDatabase();
            });

            var umbenannt = fake.Sent("UPDATE dbo.tEbayHTMLTemplateEigenerText SET cName").Single();
            // The rename writes both the new name and the old name Garantie.
            Assert.That(umbenannt.Values.Cast<object>().Select(Convert.ToString), Is.EquivalentTo(new[] { "Gewaehrleistung", "Garantie" }));
            // Only template 4 uses Garantie, so only its data row 8 gets new HTML, with the tag
            // renamed and the rest unchanged.
            var html = fake.Sent("UPDATE dbo.tEbayHTMLTemplateData SET cHtml").Single();
            Assert.That(html.Values.Cast<object>().Select(Convert.ToString),
                Is.EquivalentTo(new[] { "<p>{{ Gewaehrleistung }}</p><p>{{ Titel | upcase }}</p>", "8" }));
            // The saved tags of template 4 appear in the order they occur in its HTML.
            Assert.That(fake.Sent("INSERT INTO dbo.tEbayHTMLTemplateTag").Select(w => Convert.ToString(w.Single(kv => kv.Key.EndsWith("cTagName", StringComparison.Ordinal)).Value)), Is.EqualTo(new[] { "Gewaehrleistung", "Titel" }));
            Assert.That(fake.Sent("UPDATE dbo.tEbayHTMLTemplate SET nUploaded = 1"), Is.Empty, "without an eBay account the upload fails");
            // Two failures are reported for the missing account: first one that can be retried,
            // then one that cannot and that names template 'Standard'.
            Assert.That(gemeldet.Select(e => e.CanRetry), Is.EqualTo(new[] { true, false }));
            Assert.That(gemeldet[1].Message, Does.Contain("'Standard'"));
        }
    }
}
