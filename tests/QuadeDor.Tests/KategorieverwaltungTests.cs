/*
 * Opens the category details dialog through its entry point against scripted fake databases, then
 * checks what the dialog shows and what it writes on OK. Datenbank serves category 5 "Tassen"
 * below 2 "Küche", lets a test's own callback answer first, and takes empty column layouts from
 * Kategoriespalten. Each idle handler finds the visible details form and marks it through Tag so
 * that it acts only once. It then reads controls and presses Cancel, or changes them and presses
 * OK. Windows that open inside a click on the details form are answered by WinForms timers
 * instead. TearDown restores the connection factory.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using privaNix;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The category details (CYLATRO_Kategorieverwaltung): an existing category opens with its data, its path and the
    /// customer groups of the Wawi; a new one reads nothing of a category.
    /// </summary>
    [TestFixture]
    public class KategorieverwaltungTests
    {
        /// <summary>The category 5 "Tassen" below 2 "Küche"; <paramref name="bild"/> is its stored picture.</summary>
        private static drariLin.Tests.FakeConnection Datenbank(byte[] bild = null, Func<string, System.Collections.Generic.IDictionary<string, object>, System.Data.DataTable> weitere = null)
        {
            // The checks run in order: the test's own callback first, then the picture, the column
            // layouts, the counts, and last the category rows.
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                var weitereAntwort = weitere?.Invoke(sql, parameters);
                if (weitereAntwort != null)
                    return weitereAntwort;
                // Without bild, the picture query falls through to null, because the ordinal check
                // below is case-sensitive and does not match tkategoriepict.
                if (bild != null && sql.StartsWith("SELECT * FROM tkategoriepict", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kKategoriePict", 3, "pict", bild, "Inet", "Y");
                if (sql == "SELECT TOP 0 * FROM tKategorie" || sql == "SELECT TOP 0 * FROM tKategorieSprache")
                    return Kategoriespalten(sql);
                // Every COUNT on tKategorie is answered with 1.
                if (sql.StartsWith("SELECT COUNT(*) FROM tKategorie WHERE", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (!sql.StartsWith("SELECT * FROM tKategorie WHERE", StringComparison.Ordinal))
                    return null;
                // @pk0 must be a boxed int. Key 5 gives "Tassen" with parent 2. Any other key
                // gives "Küche" with parent 0, which ends the path, so the path reads "Küche >
                // Tassen".
                return (int)parameters["@pk0"] == 5
                    ? drariLin.Tests.FakeConnection.Row("kKategorie", 5, "kOberKategorie", 2, "cName", "Tassen", "cTitleTag", "Tassen kaufen", "nSort", 0)
                    : drariLin.Tests.FakeConnection.Row("kKategorie", 2, "kOberKategorie", 0, "cName", "Küche", "nSort", 0);
            });
        }

        /// <summary>
        /// The columns of the category tables (SELECT TOP 0 * FROM …): the record layer keeps them for the whole run, so
        /// every test that writes these tables answers with the same.
        /// </summary>
        internal static System.Data.DataTable Kategoriespalten(string sql)
        {
            // The table name is whatever follows the prefix; for example, "SELECT TOP 0 * FROM
            // tKategorieSprache" gives "tKategorieSprache".
            string tabelle = sql.Substring("SELECT TOP 0 * FROM ".Length);
            // The values passed to Row fix the column types, such as byte[] for pict and double
            // for fRabatt. Any name not listed, such as tKategorieSichtbarkeit or
            // tKategorieRabatt, gets the last layout.
            var spalten = tabelle == "tKategorie" ? drariLin.Tests.FakeConnection.Row("kKategorie", 0, "kOberKategorie", 0, "cName", "", "cTitleTag", "", "nSort", 0, "istAktiv", 0)
                : tabelle == "tKategorieSprache" ? drariLin.Tests.FakeConnection.Row("kKategorie", 0, "kSprache", 0, "cName", "", "cBeschreibung", "", "cTitleTag", "",
                    "kShop", 0, "kPlattform", 0, "cMetaDescription", "", "cMetaKeywords", "", "cUrlPfad", "")
                : tabelle == "tKategorieShop" ? drariLin.Tests.FakeConnection.Row("kKategorie", 0, "kShop", 0, "cInet", "", "cDelInet", "")
                : tabelle == "tConnectorKategorieTemp" ? drariLin.Tests.FakeConnection.Row("kKindKategorie", 0, "cVaterEndpointID", "")
                : tabelle == "tKategorieAttribut" ? drariLin.Tests.FakeConnection.Row("kKategorieAttribut", 0, "kKategorie", 0, "cName", "", "cValue", "")
                : tabelle == "tkategoriepict" ? drariLin.Tests.FakeConnection.Row("kKategoriePict", 0, "tKategorie_kKategorie", 0, "cPath", "", "pict", new byte[0],
                    "size", 0, "DelInet", "", "Inet", "", "dMod", "")
                : drariLin.Tests.FakeConnection.Row("kKategorie", 0, "kKundenGruppe", 0, "kShop", 0, "fRabatt", 0d);
            // Clearing the one sample row leaves only the columns, as a TOP 0 query returns.
            spalten.Rows.Clear();
            return spalten;
        }

        /// <summary>Hands the open dialog to <paramref name="pruefen"/> once and cancels it.</summary>
        private static EventHandler PruefenUndAbbrechen(Action<Form> pruefen)
        {
            // A pass either closes one other modal form or, once no message is open, inspects the
            // details form. Messages shown while the dialog loads therefore do not stop the check.
            return (sender, e) =>
            {
                var meldung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Name != "formKategorieDetails");
                if (meldung != null)
                {
                    meldung.Close();
                    return;
                }
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "formKategorieDetails");
                // The Tag keeps pruefen to one call, because the form can stay visible for further
                // idle passes after Cancel is clicked.
                if (dialog == null || dialog.Tag != null)
                    return;
                dialog.Tag = "geprüft";
                pruefen(dialog);
                // OfType looks only at the form's direct children, so the footer must sit directly
                // on the form.
                dialog.Controls.OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.Cancel).PerformClick();
            };
        }

        private static string Text(Form dialog, string name)
        {
            // Find searches all nested controls; Single throws if the name is missing or appears
            // twice.
            return dialog.Controls.Find(name, true).Single().Text;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void Kategorieverwaltung_OpensTheCategoryWithItsPath_AndTheCustomerGroupsOfTheWawi()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            string name = null, pfad = null, titel = null;
            // The callback only copies the values out; the assertions run after the entry point
            // returns.
            EventHandler idle = PruefenUndAbbrechen(dialog =>
            {
                name = Text(dialog, "textBoxName");
                pfad = Text(dialog, "labelUrlPath");
                titel = dialog.Text;
            });
            Application.Idle += idle;
            try
            {
                // Opens existing category 5 with parent 2.
                int result = new CQuadeDor().CYLATRO_Kategorieverwaltung("127.0.0.1,1", "Wawi", "sa", "x", 1, 5, 2);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(name, Is.EqualTo("Tassen"));
                Assert.That(pfad, Is.EqualTo("Küche > Tassen"));
                Assert.That(titel, Is.EqualTo("Kategorie: Tassen bearbeiten"));
                var gruppen = fake.Sent("SELECT tKundenGruppe.kKundenGruppe");
                // Customer groups are read once, for category 5 and shop 0.
                Assert.That(gruppen.Select(g => g["@kKategorie"] + "/" + g["@kShop"]), Is.EqualTo(new[] { "5/0" }));
                // The picture is queried exactly once, for category 5.
                Assert.That(fake.Sent("SELECT * FROM tkategoriepict").Single()["@kKategorie"], Is.EqualTo(5));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void Kategorieverwaltung_ANewCategory_ReadsNoCategory_AndLeavesShippingClassAndGoodsGroupOff()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            string titel = null;
            // Starts at the opposite of the expected value, so the test fails if the callback
            // never runs.
            bool versandklasseAn = true;
            EventHandler idle = PruefenUndAbbrechen(dialog =>
            {
                titel = dialog.Text;
                versandklasseAn = dialog.Controls.Find("groupBoxArticleChanges", true).Single().Enabled;
            });
            Application.Idle += idle;
            try
            {
                // Key 0 opens a new category; the title below confirms this.
                new CQuadeDor().CYLATRO_Kategorieverwaltung("127.0.0.1,1", "Wawi", "sa", "x", 1, 0, -3);

                Assert.That(titel, Is.EqualTo("Kategorie erstellen"));
                Assert.That(versandklasseAn, Is.False);
                // No statement may read a category row, a picture, attributes or shipping classes.
                Assert.That(fake.Statements.Select(s => s.Key).Where(s => s.Contains("tKategorie WHERE") || s.Contains("tkategoriepict")
                    || s.Contains("tKategorieAttribut") || s.Contains("tVersandklasse")), Is.Empty);
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void Kategorieverwaltung_AStoredPictureThatCannotBeRead_IsReported_AndCanBeDeletedButNotExported()
        {
            // Three bytes that are no image stand in as the picture with key 3.
            var fake = Datenbank(new byte[] { 1, 2, 3 });
            prireTec.DB.Verbindung = () => fake;
            string groesse = null;
            // Both flags start opposite to what is expected, as does groesse, for the same reason.
            bool exportieren = true, loeschen = false;
            EventHandler idle = PruefenUndAbbrechen(dialog =>
            {
                groesse = Text(dialog, "lbPictureResolution");
                exportieren = dialog.Controls.Find("btSavePic", true).Single().Enabled;
                loeschen = dialog.Controls.Find("btDeletePicture", true).Single().Enabled;
            });
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_Kategorieverwaltung("127.0.0.1,1", "Wawi", "sa", "x", 1, 5, 2);

                Assert.That(groesse, Is.EqualTo("Datenbankbild nicht benutzbar"));
                Assert.That(exportieren, Is.False);
                Assert.That(loeschen, Is.True);
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void Kategorieverwaltung_OK_WritesTheChangedNameOfTheCategory()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            // This handler presses OK after renaming the category and closes no messages, unlike
            // PruefenUndAbbrechen.
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "formKategorieDetails");
                if (dialog == null || dialog.Tag != null)
                    return;
                dialog.Tag = "gespeichert";
                dialog.Controls.Find("textBoxName", true).Single().Text = "Becher";
                dialog.Controls.OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.OK).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_Kategorieverwaltung("127.0.0.1,1", "Wawi", "sa", "x", 1, 5, 2);

                // Single requires exactly one update of the category row, keyed by 5.
                var update = fake.Statements.Single(s => s.Key.StartsWith("UPDATE tKategorie SET", StringComparison.Ordinal));
                Assert.That(update.Value["@pk0"], Is.EqualTo(5));
                // Has.Member checks only that "Becher" is among the parameter values, not which
                // column takes it.
                Assert.That(update.Value.Values, Has.Member("Becher"));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void Kategorieverwaltung_OKOnANewCategory_InsertsItBelowItsParent_ThenWritesItsNameAndLanguageRowsUnderTheNewKey()
        {
            // The new category path: one language, 2, a new key 9 answered by the insert, and no
            // language rows stored yet.
            var fake = Datenbank(weitere: (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT *, kSprache AS kSpracheUsed", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kSprache", 2, "kSpracheUsed", 2, "cNameDeutsch", "Englisch", "nStandard", 0);
                // The insert's answer row carries the new key that the later writes must use.
                if (sql.StartsWith("INSERT INTO tKategorie (", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kKategorie", 9);
                // A count of 0 for the language rows, and the test expects a tKategorieSprache
                // insert.
                if (sql.StartsWith("SELECT COUNT(*) FROM tKategorieSprache WHERE", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 0);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "formKategorieDetails");
                if (dialog == null || dialog.Tag != null)
                    return;
                dialog.Tag = "gespeichert";
                dialog.Controls.Find("textBoxName", true).Single().Text = "Becher";
                dialog.Controls.OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.OK).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                // Key 0 with parent 2: a new category below "Küche".
                new CQuadeDor().CYLATRO_Kategorieverwaltung("127.0.0.1,1", "Wawi", "sa", "x", 1, 0, 2);

                // The new row is inserted below parent 2.
                Assert.That(fake.Inserted("tKategorie", "kOberKategorie"), Is.EqualTo(2));
                var update = fake.Statements.Single(st => st.Key.StartsWith("UPDATE tKategorie SET", StringComparison.Ordinal));
                // The update targets the key the insert returned, 9, so the insert has to come
                // first.
                Assert.That(update.Value["@pk0"], Is.EqualTo(9));
                Assert.That(update.Value.Values, Has.Member("Becher"));
                // The language row for language 2 is written under key 9 as well.
                Assert.That(fake.Inserted("tKategorieSprache", "kKategorie"), Is.EqualTo(9));
                Assert.That(fake.Inserted("tKategorieSprache", "kSprache"), Is.EqualTo(2));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void Kategorieverwaltung_OK_WritesTheCustomerGroupsVisibilityInTheShopsAndTheirRebatesAnew()
        {
            var fake = Datenbank(weitere: (sql, parameters) =>
            {
                // One active shop, 7.
                if (sql.StartsWith("SELECT tShop.kShop", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kShop", 7, "cName", "Webshop", "keyName", "Webshop", "aktiv", "Y", "VisExist", "Y");
                if (sql.StartsWith("SELECT tKundenGruppe.kKundenGruppe", StringComparison.Ordinal))
                {
                    // In the Wawi: dealers get 5 %; in the shop: end customers don't see the category.
                    bool wawi = (int)parameters["@kShop"] == 0;
                    // Checked is "Y" for end customers in the Wawi but "N" in shop 7. Dealers are
                    // "Y" in both, with a rebate of 5 only in the Wawi.
                    var gruppen = drariLin.Tests.FakeConnection.Row("kKundenGruppe", 1, "cName", "Endkunden", "Checked", wawi ? "Y" : "N", "inputRabatt", 0d);
                    gruppen.Rows.Add(2, "Händler", "Y", wawi ? 5d : 0d);
                    return gruppen;
                }
                // Both tables fall to the last layout of Kategoriespalten.
                if (sql == "SELECT TOP 0 * FROM tKategorieSichtbarkeit" || sql == "SELECT TOP 0 * FROM tKategorieRabatt")
                    return Kategoriespalten(sql);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "formKategorieDetails");
                if (dialog == null || dialog.Tag != null)
                    return;
                dialog.Tag = "gespeichert";
                dialog.Controls.OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.OK).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_Kategorieverwaltung("127.0.0.1,1", "Wawi", "sa", "x", 1, 5, 2);

                // Old visibility and rebate rows for 5 are each deleted once before the new ones
                // are inserted.
                Assert.That(fake.Sent("DELETE FROM tKategorieSichtbarkeit").Single()["@kKategorie"], Is.EqualTo(5));
                Assert.That(fake.Sent("DELETE FROM tKategorieRabatt").Single()["@kKategorie"], Is.EqualTo(5));
                Assert.That(fake.Sent("INSERT INTO tKategorieSichtbarkeit").Count, Is.EqualTo(1));
                // The single visibility row is for group 1 in shop 7, the one group left
                // unchecked.
                Assert.That(new[] { fake.Inserted("tKategorieSichtbarkeit", "kKategorie"), fake.Inserted("tKategorieSichtbarkeit", "kKundenGruppe"), fake.Inserted("tKategorieSichtbarkeit", "kShop") },
                    Is.EqualTo(new object[] { 5, 1, 7 }));
                Assert.That(fake.Sent("INSERT INTO tKategorieRabatt").Count, Is.EqualTo(1));
                // The single rebate row is for group 2 in the Wawi (shop 0) at 5; rebates of 0
                // produce no row.
                Assert.That(new[] { fake.Inserted("tKategorieRabatt", "kKundenGruppe"), fake.Inserted("tKategorieRabatt", "kShop"), fake.Inserted("tKategorieRabatt", "fRabatt") },
                    Is.EqualTo(new object[] { 2, 0, 5d }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        /// <summary>The PNG bytes of a picture of that size.</summary>
        private static byte[] Bild(int breite, int hoehe)
        {
            // A new Bitmap of the given size, saved as PNG into memory and returned as its bytes.
            using (var bild = new System.Drawing.Bitmap(breite, hoehe))
            using (var stream = new System.IO.MemoryStream())
            {
                bild.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>Shows the tab page of the control (a control on a hidden page takes no click) and clicks it.</summary>
        private static void Klicken(Form dialog, string name)
        {
            Control knopf = dialog.Controls.Find(name, true).Single();
            // Walks up through every parent, so a page inside a nested tab control is shown along
            // with each enclosing page.
            for (Control eltern = knopf.Parent; eltern != null; eltern = eltern.Parent)
                if (eltern is TabPage seite)
                    ((TabControl)seite.Parent).SelectedTab = seite;
            ((Button)knopf).PerformClick();
        }

        [Test]
        public void Kategorieverwaltung_ThePictureDeleted_IsDeletedAndQueuedForTheShops_AndOneLoadedFromAFile_IsSavedWithTheCategory()
        {
            // The stored picture is a 2×2 PNG with key 3; inserting a picture answers key 4.
            var fake = Datenbank(Bild(2, 2), (sql, parameters) =>
                sql == "SELECT TOP 0 * FROM tkategoriepict" ? Kategoriespalten(sql)
                : sql.StartsWith("INSERT INTO tkategoriepict (", StringComparison.Ordinal) ? drariLin.Tests.FakeConnection.Row("kKategoriePict", 4) : null);
            prireTec.DB.Verbindung = () => fake;
            // A fresh temp folder per run, deleted in finally.
            string ordner = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string datei = System.IO.Path.Combine(ordner, "Tassen.png");
            // A 4×3 picture, so the saved bytes can be told apart from the stored 2×2 one.
            byte[] neu = Bild(4, 3);
            System.IO.File.WriteAllBytes(datei, neu);
            // The question and the file dialog open inside the details' handlers: a timer answers them (the idle event does
            // not come again while its handler waits).
            var antworten = new Timer { Interval = 50 };
            antworten.Tick += (sender, e) =>
            {
                var offen = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                // Every open message box is confirmed with OK.
                foreach (Form frage in offen.Where(f => f.GetType().Name == "MessageBoxForm"))
                    frage.DialogResult = DialogResult.OK;
                // The file dialog (mono's form): the file's name typed in, then Open.
                Form oeffnen = offen.FirstOrDefault(f => f.Modal && f.Text == "Bild öffnen");
                if (oeffnen != null)
                {
                    // Only editable combo boxes receive the full path of the file.
                    foreach (ComboBox name in Alle<ComboBox>(oeffnen).Where(c => c.DropDownStyle == ComboBoxStyle.DropDown))
                        name.Text = datei;
                    // If the form has no AcceptButton, nothing is pressed.
                    oeffnen.AcceptButton?.PerformClick();
                }
            };
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "formKategorieDetails");
                if (dialog == null || dialog.Tag != null)
                    return;
                dialog.Tag = "gespeichert";
                // The old picture is deleted first, then the file is loaded, then OK saves both.
                Klicken(dialog, "btDeletePicture");
                Klicken(dialog, "buttonLoadImage");
                dialog.Controls.OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.OK).PerformClick();
            };
            Application.Idle += idle;
            antworten.Start();
            try
            {
                new CQuadeDor().CYLATRO_Kategorieverwaltung("127.0.0.1,1", "Wawi", "sa", "x", 1, 5, 2);

                // Has.Member requires only that key 3 is among the deleted keys.
                Assert.That(fake.Sent("DELETE FROM tkategoriepict").Select(p => p["@pk0"]), Has.Member(3));
                // Exactly one queue entry is written, for deleted picture 3.
                Assert.That(fake.Sent("INSERT INTO dbo.tQueue").Single()["@kKategoriePict"], Is.EqualTo(3));
                // The new row belongs to category 5, stores the full file path and has Inet "Y".
                Assert.That(new[] { fake.Inserted("tkategoriepict", "tKategorie_kKategorie"), fake.Inserted("tkategoriepict", "cPath"), fake.Inserted("tkategoriepict", "Inet") },
                    Is.EqualTo(new object[] { 5, datei, "Y" }));
                // Decoding the inserted bytes proves that the 4×3 file was saved, not the old
                // picture.
                using (var gespeichert = System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])fake.Inserted("tkategoriepict", "pict"))))
                    Assert.That(gespeichert.Size, Is.EqualTo(new System.Drawing.Size(4, 3)));
            }
            finally
            {
                Application.Idle -= idle;
                antworten.Dispose();
                System.IO.Directory.Delete(ordner, true);
            }
        }

        [Test]
        public void Kategorieverwaltung_AnAttributeAddedThroughItsDialog_IsSavedWithTheCategory()
        {
            // Attributes get their column layout, and the insert answers key 11.
            var fake = Datenbank(weitere: (sql, parameters) =>
                sql == "SELECT TOP 0 * FROM tKategorieAttribut" ? Kategoriespalten(sql)
                : sql.StartsWith("INSERT INTO tKategorieAttribut (", StringComparison.Ordinal) ? drariLin.Tests.FakeConnection.Row("kKategorieAttribut", 11) : null);
            prireTec.DB.Verbindung = () => fake;
            // The attribute's dialog opens inside the menu's handler: a timer fills and saves it.
            var anlegen = new Timer { Interval = 50 };
            anlegen.Tick += (sender, e) =>
            {
                var attribut = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "formCategoryAttributeAddEditDialog");
                // The Tag keeps the timer from filling the same dialog again on later ticks.
                if (attribut == null || attribut.Tag != null)
                    return;
                attribut.Tag = "angelegt";
                attribut.Controls.Find("textBoxKategorieName", true).Single().Text = "Material";
                attribut.Controls.Find("textBoxKategorieBeschreibung", true).Single().Text = "Porzellan";
                // Alle searches nested controls, so the footer may sit at any depth of the
                // attribute dialog.
                Alle<cylatroDialogFooter>(attribut).Single().getButton(cylatroFooterType.Save).PerformClick();
            };
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "formKategorieDetails");
                if (dialog == null || dialog.Tag != null)
                    return;
                dialog.Tag = "gespeichert";
                var menu = (MenuStrip)dialog.Controls.Find("menuAttributes", true).Single();
                ((TabControl)menu.Parent.Parent).SelectedTab = (TabPage)menu.Parent;
                // The first menu item opens the attribute dialog that the timer fills.
                menu.Items[0].PerformClick();
                dialog.Controls.OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.OK).PerformClick();
            };
            Application.Idle += idle;
            anlegen.Start();
            try
            {
                new CQuadeDor().CYLATRO_Kategorieverwaltung("127.0.0.1,1", "Wawi", "sa", "x", 1, 5, 2);

                // The attributes of 5 are deleted once, then written anew, including the one
                // added.
                Assert.That(fake.Sent("DELETE FROM tKategorieAttribut").Single()["@kKategorie"], Is.EqualTo(5));
                Assert.That(new[] { fake.Inserted("tKategorieAttribut", "kKategorie"), fake.Inserted("tKategorieAttribut", "cName"), fake.Inserted("tKategorieAttribut", "cValue") },
                    Is.EqualTo(new object[] { 5, "Material", "Porzellan" }));
            }
            finally
            {
                Application.Idle -= idle;
                anlegen.Dispose();
            }
        }

        /// <summary>
        /// Depth-first pre-order: a matching control comes before its own descendants, then its
        /// siblings follow.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<T> Alle<T>(Control eltern) where T : Control
        {
            foreach (Control kind in eltern.Controls)
            {
                if (kind is T treffer)
                    yield return treffer;
                foreach (T tiefer in Alle<T>(kind))
                    yield return tiefer;
            }
        }
    }
}
