/*
 * Drives the article details dialog from start to finish against a scripted database. Each test
 * points prireTec.DB.Verbindung at a FakeConnection that answers SQL by the statement's text,
 * calls CYLATRO_ArtikelDetails for article 7, and then checks the statements the fake recorded.
 * The user's part is played by an Application.Idle handler. It finds the visible
 * ArtikelDetailsForm, or a form that form opened, reads and edits its controls and presses a
 * footer button. Each handler acts once per form, either by unsubscribing or by marking the form's
 * Tag. Reset restores the real connection factory after every test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.CrossSellingGruppenVerwaltung;
using NUnit.Framework;
using privaNix;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The article details as the main program opens them (CYLATRO_ArtikelDetails): the dialog shows the article and its
    /// categories from the database, and saving writes the edited article back.
    /// </summary>
    [TestFixture]
    public class ArtikelDetailsTests
    {
        /// <summary>
        /// The article 7 with two categories, the standard language 1 and what a save asks; <paramref name="vorher"/> sees
        /// each statement first (and may refuse it).
        /// </summary>
        private static drariLin.Tests.FakeConnection Datenbank(Action<string> vorher = null)
        {
            // The fake passes each statement and its parameters to this function and answers with
            // the table it returns. Any statement matched by none of the branches below gets null.
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // The hook runs before any answer is chosen, so a hook that throws refuses the
                // statement whatever it is. The reopen test uses this to reject the first UPDATE
                // tArtikel.
                vorher?.Invoke(sql);
                // Prefix matches use ordinal comparison, so culture rules never change which
                // answer a statement gets. The article row has key 7, the key every test opens,
                // and cAktiv Y.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 7, "cArtNr", "A-1", "cName", "Tasse", "cAktiv", "Y", "cLagerArtikel", "N");
                if (sql.StartsWith("SELECT * FROM tKategorieArtikel WHERE kArtikel", StringComparison.Ordinal))
                {
                    // There are two links for article 7: key 4 to category 3 and, from the added
                    // row, key 5 to category 6. The delete test relies on there being exactly
                    // these two.
                    var table = drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 4, "kArtikel", 7, "kKategorie", 3);
                    table.Rows.Add(5, 7, 6);
                    return table;
                }
                // Standard language 1 is the language a new cross-selling group is expected to be
                // stored under.
                if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE nStandard = 1", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kSprache", 1, "nStandard", 1);
                // Every key reservation answers 11, so the cross-selling test can expect
                // kXSellGruppe 11 in the insert.
                if (sql.StartsWith("EXEC spGetAndUpdatePK", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kNeu", 11);
                // Existence checks: a count whose text names tArtikel or tKategorieArtikel answers
                // 1, and a count on any other table answers 0.
                if (sql.StartsWith("SELECT COUNT(*) FROM", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", sql.Contains("tArtikel") || sql.Contains("tKategorieArtikel") ? 1 : 0);
                // Only the exact, unfiltered category list gets the tree below. A tKategorie query
                // with a WHERE clause falls through to null here.
                if (sql == "SELECT * FROM tKategorie")
                {
                    // The tree has Geschirr (3) and Deko (6) at the top level with parent 0, and
                    // Tassen (9) under Geschirr. The positional Rows.Add calls follow the column
                    // order kKategorie, cName, kOberKategorie, nSort.
                    var table = drariLin.Tests.FakeConnection.Row("kKategorie", 3, "cName", "Geschirr", "kOberKategorie", 0, "nSort", 0);
                    table.Rows.Add(9, "Tassen", 3, 0);
                    table.Rows.Add(6, "Deko", 0, 1);
                    return table;
                }
                // The EAN pool query always gets this single value, which the EAN test expects in
                // the text box and in the update.
                if (sql.StartsWith("WITH e AS (SELECT TOP 1 * FROM tEAN", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("cEAN", "4001234567890");
                // Inserting a category link answers with the new key 12.
                if (sql.StartsWith("INSERT INTO tKategorieArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 12);
                // The TOP 0 answers supply the column names and types of tKategorieArtikel,
                // tArtikel and tXSellGruppe.
                if (sql.StartsWith("SELECT TOP 0 * FROM tKategorieArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 0, "kArtikel", 0, "kKategorie", 0);
                // This tArtikel column set has cBarcode but not cLagerArtikel. The Taric and
                // delivery tests answer with their own sets instead.
                if (sql.StartsWith("SELECT TOP 0 * FROM tArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 0, "cArtNr", "", "cName", "", "cAktiv", "", "cBarcode", "");
                if (sql.StartsWith("SELECT TOP 0 * FROM tXSellGruppe", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kXSellGruppe", 0, "kSprache", 0, "cName", "");
                return null;
            });
        }

        /// <summary>
        /// NUnit runs this after every test, including after a failed assert, so a fake never
        /// carries over into the next test's connections.
        /// </summary>
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void ArtikelDetails_ShowsTheArticleAndItsCategory_SavingWritesTheNewName()
        {
            // This test uses its own fake instead of Datenbank. The link query returns one row to
            // category 3, and the filtered tKategorie query returns that category's name, so the
            // shown list should hold only Geschirr.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 7, "cArtNr", "A-1", "cName", "Tasse", "cAktiv", "Y", "cLagerArtikel", "N");
                if (sql.StartsWith("SELECT TOP 0 * FROM tArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 0, "cArtNr", "", "cName", "", "cAktiv", "", "cBarcode", "");
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (sql.StartsWith("SELECT * FROM tKategorieArtikel WHERE kArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 4, "kArtikel", 7, "kKategorie", 3);
                if (sql.StartsWith("SELECT * FROM tKategorie WHERE", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kKategorie", 3, "cName", "Geschirr", "kOberKategorie", 0);
                return null;
            });
            // Every connection the code asks for is this same instance, so Sent sees all
            // statements, whichever connection sent them.
            prireTec.DB.Verbindung = () => fake;
            string cBezeichnung = null;
            string[] aKategorien = null;
            // It is declared before it is assigned so that the lambda can refer to itself and
            // unsubscribe.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // Idle fires over and over; passes made before the dialog is visible do nothing.
                var dialog = Application.OpenForms.OfType<ArtikelDetailsForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Unsubscribing first stops later idle passes, including those after Save, from
                // acting a second time.
                Application.Idle -= idle;
                // Find searches all nested controls, and Single fails the test if the name is
                // missing or found more than once.
                var bezeichnung = dialog.Controls.Find("tx_Bezeichnung", true).Single();
                cBezeichnung = bezeichnung.Text;
                // The assertion below expects each link's text to be its category's name, here
                // Geschirr for category 3.
                aKategorien = dialog.KategorieArtikel.Select(k => k.ToString()).ToArray();
                // This edit is what the UPDATE must carry; it has to happen before Save is
                // pressed.
                bezeichnung.Text = "Becher";
                ((cylatroDialogFooter)dialog.Controls.Find("pnlFooter", true).Single()).getButton(cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                // The handler's work happens during this call, so the asserts below see its
                // results. The 7 is the article key that the fake rows describe.
                int result = new CQuadeDor().CYLATRO_ArtikelDetails("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, 0);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(cBezeichnung, Is.EqualTo("Tasse"));
                Assert.That(aKategorien, Is.EqualTo(new[] { "Geschirr" }));
                // Single requires exactly one UPDATE tArtikel; its values must include both the
                // new name and the key 7.
                var update = fake.Sent("UPDATE tArtikel").Single();
                Assert.That(update.Values, Has.Member("Becher"));
                Assert.That(update.Values, Has.Member(7));
            }
            finally
            {
                // Removing a handler that is no longer subscribed does nothing, so this is
                // harmless after the handler removed itself. It also covers a dialog that never
                // appeared.
                Application.Idle -= idle;
            }
        }
    
        [Test]
        public void ArtikelDetails_ANewCrossSellingGroup_IsSavedUnderAReservedKeyInTheStandardLanguage()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            // The editor branch comes first because, once the details dialog is tagged, its branch
            // returns early. The group editor opened by the add action is handled only here.
            EventHandler idle = (sender, e) =>
            {
                var editor = Application.OpenForms.OfType<CrossSellingGruppenVerwaltungForm>().FirstOrDefault(f => f.Visible);
                if (editor != null)
                {
                    // The new group is the first row of the editor's data; the name set here is
                    // what the insert must carry.
                    editor.DataSource[0].cName = "Zubehör";
                    ((cylatroDialogFooter)editor.Controls.Find("dialogFooter", true).Single()).getButton(cylatroFooterType.OK).PerformClick();
                    return;
                }
                var dialog = Application.OpenForms.OfType<ArtikelDetailsForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null || dialog.Tag != null)
                    return;
                // The Tag marks this dialog as handled, so later idle passes, including those
                // while the editor is open, leave it alone.
                dialog.Tag = "";
                // Save is pressed only after this call has returned.
                dialog.ActionCrossSellingGruppeAdd.Fire();
                ((cylatroDialogFooter)dialog.Controls.Find("pnlFooter", true).Single()).getButton(cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetails("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, 0);

                // The key is reserved by table name, the reserved 11 becomes the group key, and
                // the language comes from the standard-language row (1).
                Assert.That(fake.Sent("EXEC spGetAndUpdatePK").Single().Values, Is.EqualTo(new object[] { "tXSellGruppe" }));
                Assert.That(fake.Inserted("tXSellGruppe", "kXSellGruppe"), Is.EqualTo(11));
                Assert.That(fake.Inserted("tXSellGruppe", "kSprache"), Is.EqualTo(1));
                Assert.That(fake.Inserted("tXSellGruppe", "cName"), Is.EqualTo("Zubehör"));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetails_RemovingAllCategories_KeepsTheLastOneAndSaysSo()
        {
            // A fresh fake is made for every connection. This test checks no recorded statements,
            // only the dialog's state and the message count.
            prireTec.DB.Verbindung = () => Datenbank();
            int nMeldungen = 0;
            int[] aVerbliebene = null;
            EventHandler idle = (sender, e) =>
            {
                // Any other visible modal form is taken to be the message; it is counted and
                // closed. The details dialog is excluded by type so it is never mistaken for the
                // message.
                var meldung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !(f is ArtikelDetailsForm));
                if (meldung != null)
                {
                    nMeldungen++;
                    meldung.Close();
                    return;
                }
                var dialog = Application.OpenForms.OfType<ArtikelDetailsForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null || dialog.Tag != null)
                    return;
                dialog.Tag = "";
                // Both links are deleted in one call. The asserts expect category 6, the later
                // link, to remain, and exactly one message to be shown.
                dialog.ActionKategorieArtikelDelete.Fire(dialog.KategorieArtikel.ToArray());
                // This is read right after the delete and before closing, so it records what the
                // dialog kept.
                aVerbliebene = dialog.KategorieArtikel.Select(k => k.kKategorie).ToArray();
                ((cylatroDialogFooter)dialog.Controls.Find("pnlFooter", true).Single()).getButton(cylatroFooterType.Close).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetails("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, 0);

                Assert.That(aVerbliebene, Is.EqualTo(new[] { 6 }));
                Assert.That(nMeldungen, Is.EqualTo(1));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }
    
        [Test]
        public void ArtikelDetails_CheckingACategoryInTheTree_LinksTheArticleToIt()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            bool[] aVorher = null;
            EventHandler idle = (sender, e) =>
            {
                // The category tree form is opened by the add action. It is handled before the
                // details dialog because that dialog's branch returns once it is tagged.
                var baum = Application.OpenForms.OfType<ArtikelKategorieArtikelForm>().FirstOrDefault(f => f.Visible);
                if (baum != null)
                {
                    var tree = (TreeView)baum.Controls.Find("treeViewKategorien", true).Single();
                    // Single fails unless Geschirr has exactly one child, which in the fake's tree
                    // is Tassen (9).
                    TreeNode geschirr = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Geschirr");
                    TreeNode tassen = geschirr.Nodes.Cast<TreeNode>().Single();
                    // Only the first reading is kept. Geschirr is expected checked because the
                    // article is already linked to 3; Tassen is expected unchecked.
                    aVorher = aVorher ?? new[] { geschirr.Checked, tassen.Checked };
                    // Setting Checked in code raises AfterCheck with TreeViewAction.Unknown.
                    // Calling the protected OnAfterCheck through reflection raises it again with
                    // ByMouse, the way a user click reports it.
                    tassen.Checked = true;
                    typeof(TreeView).GetMethod("OnAfterCheck", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(tree, new object[] { new TreeViewEventArgs(tassen, TreeViewAction.ByMouse) });
                    ((cylatroDialogFooter)baum.Controls.Find("dialogFooter", true).Single()).getButton(cylatroFooterType.OK).PerformClick();
                    return;
                }
                var dialog = Application.OpenForms.OfType<ArtikelDetailsForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null || dialog.Tag != null)
                    return;
                dialog.Tag = "";
                dialog.ActionKategorieArtikelAdd.Fire();
                ((cylatroDialogFooter)dialog.Controls.Find("pnlFooter", true).Single()).getButton(cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetails("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, 0);

                Assert.That(aVorher, Is.EqualTo(new[] { true, false }));
                // The new link must join article 7 to Tassen (9), the node that was ticked.
                Assert.That(fake.Inserted("tKategorieArtikel", "kArtikel"), Is.EqualTo(7));
                Assert.That(fake.Inserted("tKategorieArtikel", "kKategorie"), Is.EqualTo(9));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }
    
        [Test]
        public void ArtikelDetails_CheckingACategoryForAnArticleWithoutOne_LinksTheArticleToIt()
        {
            // There is no tKategorieArtikel answer, so the article starts with no categories, and
            // the tree holds only Deko (6).
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 7, "cArtNr", "A-1", "cName", "Tasse", "cAktiv", "Y", "cLagerArtikel", "N");
                if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE nStandard = 1", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kSprache", 1, "nStandard", 1);
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (sql == "SELECT * FROM tKategorie")
                    return drariLin.Tests.FakeConnection.Row("kKategorie", 6, "cName", "Deko", "kOberKategorie", 0, "nSort", 0);
                if (sql.StartsWith("INSERT INTO tKategorieArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 12);
                if (sql.StartsWith("SELECT TOP 0 * FROM tKategorieArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kKategorieArtikel", 0, "kArtikel", 0, "kKategorie", 0);
                if (sql.StartsWith("SELECT TOP 0 * FROM tArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 0, "cArtNr", "", "cName", "", "cAktiv", "", "cBarcode", "");
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = (sender, e) =>
            {
                var baum = Application.OpenForms.OfType<ArtikelKategorieArtikelForm>().FirstOrDefault(f => f.Visible);
                if (baum != null)
                {
                    var tree = (TreeView)baum.Controls.Find("treeViewKategorien", true).Single();
                    // Single holds because the only node in the tree is Deko.
                    TreeNode deko = tree.Nodes.Cast<TreeNode>().Single();
                    deko.Checked = true;
                    typeof(TreeView).GetMethod("OnAfterCheck", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(tree, new object[] { new TreeViewEventArgs(deko, TreeViewAction.ByMouse) });
                    ((cylatroDialogFooter)baum.Controls.Find("dialogFooter", true).Single()).getButton(cylatroFooterType.OK).PerformClick();
                    return;
                }
                var dialog = Application.OpenForms.OfType<ArtikelDetailsForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null || dialog.Tag != null)
                    return;
                dialog.Tag = "";
                dialog.ActionKategorieArtikelAdd.Fire();
                ((cylatroDialogFooter)dialog.Controls.Find("pnlFooter", true).Single()).getButton(cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetails("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, 0);

                Assert.That(fake.Inserted("tKategorieArtikel", "kArtikel"), Is.EqualTo(7));
                // The inserted link must point to Deko (6), the only category offered.
                Assert.That(fake.Inserted("tKategorieArtikel", "kKategorie"), Is.EqualTo(6));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }
    
        [Test]
        public void ArtikelDetails_NextEanForAnArticleWithoutOne_TakesTheNextFreeEanOfThePool()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            string cEAN = null;
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<ArtikelDetailsForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null || dialog.Tag != null)
                    return;
                dialog.Tag = "";
                ((Button)dialog.Controls.Find("BtNextCode", true).Single()).PerformClick();
                cEAN = dialog.Controls.Find("tx_EAN", true).Single().Text;
                ((cylatroDialogFooter)dialog.Controls.Find("pnlFooter", true).Single()).getButton(cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetails("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, 0);

                Assert.That(cEAN, Is.EqualTo("4001234567890"));
                // The click is the only request for an EAN, so exactly one pool query is expected.
                Assert.That(fake.Sent("WITH e AS (SELECT TOP 1 * FROM tEAN").Count, Is.EqualTo(1));
                // The EAN taken from the pool must be written with the article.
                Assert.That(fake.Sent("UPDATE tArtikel").Single().Values, Has.Member("4001234567890"));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetails_ASaveTheDatabaseRefuses_ReopensTheDialogWithTheEdits()
        {
            int nUpdates = 0;
            var fake = Datenbank(sql =>
            {
                // nUpdates++ == 0 compares the old value and then counts up. The first UPDATE
                // tArtikel sees 0 and is refused; every later one sees 1 or more and passes.
                if (sql.StartsWith("UPDATE tArtikel", StringComparison.Ordinal) && nUpdates++ == 0)
                    throw new InvalidOperationException("gesperrt");
            });
            prireTec.DB.Verbindung = () => fake;
            int nDialoge = 0;
            string cNachFehler = null;
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<ArtikelDetailsForm>().FirstOrDefault(f => f.Visible);
                // A reopened dialog is a new form with a null Tag, so the handler acts on it as
                // well; nDialoge tells the two apart.
                if (dialog == null || dialog.Tag != null)
                    return;
                dialog.Tag = "";
                nDialoge++;
                var bezeichnung = dialog.Controls.Find("tx_Bezeichnung", true).Single();
                // On the first dialog the handler makes the edit; on the second it reads back what
                // the reopened dialog shows, expected to be Becher.
                if (nDialoge == 1)
                    bezeichnung.Text = "Becher";
                else
                    cNachFehler = bezeichnung.Text;
                ((cylatroDialogFooter)dialog.Controls.Find("pnlFooter", true).Single()).getButton(cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetails("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, 0);

                Assert.That(nDialoge, Is.EqualTo(2));
                Assert.That(cNachFehler, Is.EqualTo("Becher"));
                // Both UPDATEs are expected in the record, the refused one included.
                Assert.That(fake.Sent("UPDATE tArtikel").Count, Is.EqualTo(2));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetails_TheOtherInformation_ShowsTheArticlesTaric_SavingWritesTheNewCountryOfOrigin()
        {
            // The record layer reads a table's columns once: this test answers its own tArtikel columns.
            VergissArtikelSpalten();
            // The article row carries cTaric and cHerkunftsland, and the TOP 0 answer lists the
            // same columns.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 7, "cArtNr", "A-1", "cName", "Tasse", "cAktiv", "Y", "cTaric", "69120010", "cHerkunftsland", "DE");
                if (sql.StartsWith("SELECT TOP 0 * FROM tArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 0, "cArtNr", "", "cName", "", "cAktiv", "", "cTaric", "", "cHerkunftsland", "");
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string cTaric = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<ArtikelDetailsForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= idle;
                // The Taric is only read here; the box must show the stored value.
                cTaric = dialog.Controls.Find("TaricTextBox", true).Single().Text;
                // The country of origin is changed from DE to CN, and the UPDATE must contain CN.
                dialog.Controls.Find("HerkunftslandTextBox", true).Single().Text = "CN";
                ((cylatroDialogFooter)dialog.Controls.Find("pnlFooter", true).Single()).getButton(cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetails("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, 0);

                Assert.That(cTaric, Is.EqualTo("69120010"));
                Assert.That(fake.Sent("UPDATE tArtikel").Single().Values, Has.Member("CN"));
            }
            finally
            {
                Application.Idle -= idle;
                // The cache is cleared again so later tests read tArtikel's columns from their own
                // fakes and not from this set.
                VergissArtikelSpalten();
            }
        }

        [Test]
        public void ArtikelDetails_TheDeliveryDetails_ShowTheArticlesMinimumQuantity_SavingWritesTheNewInterval()
        {
            // The record layer reads a table's columns once: this test answers its own tArtikel columns.
            VergissArtikelSpalten();
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // The minimum quantity is 2.5 and the interval 1.0, and the TOP 0 answer gives
                // both columns as doubles.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 7, "cArtNr", "A-1", "cName", "Tasse", "cAktiv", "Y", "nMindestbestellmaenge", 2.5, "fAbnahmeintervall", 1.0);
                if (sql.StartsWith("SELECT TOP 0 * FROM tArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 0, "cArtNr", "", "cName", "", "cAktiv", "", "nMindestbestellmaenge", 0.0, "fAbnahmeintervall", 0.0);
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string cMindestabnahme = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<ArtikelDetailsForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= idle;
                cMindestabnahme = dialog.Controls.Find("MindestabnahmeTextBox", true).Single().Text;
                dialog.Controls.Find("AbnahmeintervallTextBox", true).Single().Text = "6";
                ((cylatroDialogFooter)dialog.Controls.Find("pnlFooter", true).Single()).getButton(cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetails("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, 0);

                // The box shows four decimals in the current culture. For example, 2.5 becomes
                // 2.5000, or 2,5000 where the comma is the decimal separator, so the expected text
                // is built the same way.
                Assert.That(cMindestabnahme, Is.EqualTo(2.5.ToString("0.0000")));
                // Typing 6 must reach the UPDATE as the number 6, not as the text "6".
                Assert.That(fake.Sent("UPDATE tArtikel").Single().Values, Has.Member(6.0));
            }
            finally
            {
                Application.Idle -= idle;
                VergissArtikelSpalten();
            }
        }

        [Test]
        public void ArtikelDetails_AnActiveArticle_ShowsItsActiveBoxTicked_UntickingSavesItInactive()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            bool? bAktiv = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<ArtikelDetailsForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= idle;
                // cAktiv Y in the fake row is expected to show as a ticked box.
                var aktiv = (CheckBox)dialog.Controls.Find("cb_Aktiv", true).Single();
                bAktiv = aktiv.Checked;
                // Unticking the box must send cAktiv N in the UPDATE.
                aktiv.Checked = false;
                ((cylatroDialogFooter)dialog.Controls.Find("pnlFooter", true).Single()).getButton(cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetails("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, 0);

                Assert.That(bAktiv, Is.True);
                Assert.That(fake.Sent("UPDATE tArtikel").Single().Values, Has.Member("N"));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        /// <summary>
        /// Removes tArtikel from the record layer's private static column cache, reached through
        /// reflection, so the next read of tArtikel asks the connection for its columns again.
        /// </summary>
        private static void VergissArtikelSpalten()
        {
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // The dictionary's own monitor is held while the entry is removed.
            lock (spalten)
            {
                spalten.Remove("tArtikel");
            }
        }
    }
}
