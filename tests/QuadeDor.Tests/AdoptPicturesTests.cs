/*
 * Runs the article picture commands against a fake connection installed as prireTec.DB.Verbindung,
 * which TearDown puts back. The adoption test cannot call its modal dialog directly. It registers
 * an Application.Idle handler that waits for a visible AdoptPicturesView, records the shop
 * checkbox and channel combo of each row, checks the second shop, picks its second channel and
 * clicks OK. Afterwards the test checks the single INSERT that was sent. The delete test checks
 * that article 0 is refused without any statement and that a real article sends one DELETE.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Bilder.Bilduebernahme;
using NUnit.Framework;
using privaNix;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The picture adoption of the articles chosen in the article overview (CYLATRO_ArtikelWebshopVerwaltung): the
    /// first commit's dialog shows a row for each shop, and a checked shop takes over the chosen channel's pictures of
    /// those articles.
    /// </summary>
    [TestFixture]
    public class AdoptPicturesTests
    {
        [TearDown]
        public void Reset()
        {
            // Restoring the factory keeps this fixture's fake connection from leaking into later
            // tests.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void ArtikelWebshopVerwaltung_ACheckedShopTakesOverThePicturesOfItsChannel_OnlyForTheChosenArticles()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // Two shops, so the dialog has two rows, and each row offers the other shop as a
                // source.
                if (sql.StartsWith("SELECT kShop, cName FROM dbo.tShop", StringComparison.Ordinal))
                {
                    var table = drariLin.Tests.FakeConnection.Row("kShop", 1, "cName", "Shop A");
                    table.Rows.Add(2, "Shop B");
                    return table;
                }
                if (sql.StartsWith("SELECT kEbayuser, Name FROM dbo.ebay_user", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kEbayuser", 5, "Name", "verkaeufer");
                // Every other statement gets null, so the test depends only on the shop and
                // eBay-user lists.
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] zeilen = null;
            EventHandler idle = null;
            // Idle fires repeatedly while the modal dialog's message loop runs. The handler
            // removes itself as soon as it finds the visible dialog, so the clicks happen only
            // once.
            idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<AdoptPicturesView>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= idle;
                var shops = dialog.Controls.Find("checkBoxShop", true).Cast<CheckBox>().ToList();
                var kanaele = dialog.Controls.Find("comboBoxOutputChannel", true).Cast<ComboBox>().ToList();
                // Each row becomes "shop: channels", with the channels in combo order. The
                // expected lines show that a shop's own name is left out of its channels.
                zeilen = shops.Select((shop, i) => shop.Text + ": " + string.Join(", ", kanaele[i].Items.Cast<object>())).ToArray();
                // Row 2 is Shop B, and its channel at index 1 is "eBay: verkaeufer", so Shop B (2)
                // adopts from the eBay user with key 5. The INSERT asserted below carries exactly
                // these values.
                shops[1].Checked = true;
                kanaele[1].SelectedIndex = 1;
                ((cylatroDialogFooter)dialog.Controls.Find("ki6oHq9XqW0", true).Single()).getButton(cylatroFooterType.OK).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                // The chosen articles arrive as the ";"-separated "7;8" and are bound one by one
                // as @kArtikel0 and @kArtikel1.
                int result = new CQuadeDor().CYLATRO_ArtikelWebshopVerwaltung("127.0.0.1,1", "Wawi", "sa", "x", 1, "7;8");

                Assert.That(result, Is.EqualTo(0));
                Assert.That(zeilen, Is.EqualTo(new[] { "Shop A: Shop B, eBay: verkaeufer", "Shop B: Shop A, eBay: verkaeufer" }));
                var uebernahme = fake.Statements.Single(s => s.Key.StartsWith("INSERT INTO dbo.tArtikelBildPlattform", StringComparison.Ordinal));
                Assert.That(uebernahme.Key, Does.Contain("t1.kEbayUser = @AdoptFrom AND t1.kPlattform = 30"));
                Assert.That(uebernahme.Value["@ShopToAdoptFor"], Is.EqualTo(2));
                Assert.That(uebernahme.Value["@AdoptFrom"], Is.EqualTo(5));
                Assert.That(new[] { uebernahme.Value["@kArtikel0"], uebernahme.Value["@kArtikel1"] }, Is.EqualTo(new object[] { 7, 8 }));
            }
            finally
            {
                // Removing the handler here as well covers the case where the dialog never
                // appeared, so no handler stays attached for later tests.
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelbilderLoeschen_RemovesTheArticlesPicturesFromEveryPlatform_AndRefusesNoArticle()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;

            // Article 0 returns 1 and sends nothing at all; article 7 returns 0 and deletes its
            // rows for every platform in one statement.
            Assert.That(new CQuadeDor().CYLATRO_ArtikelbilderLoeschen("127.0.0.1,1", "Wawi", "sa", "x", 1, 0), Is.EqualTo(1));
            Assert.That(fake.Statements, Is.Empty);
            Assert.That(new CQuadeDor().CYLATRO_ArtikelbilderLoeschen("127.0.0.1,1", "Wawi", "sa", "x", 1, 7), Is.EqualTo(0));
            Assert.That(fake.Sent("DELETE FROM tArtikelbildPlattform WHERE kArtikel = @kArtikel").Single()["@kArtikel"], Is.EqualTo(7));
        }
    }
}
