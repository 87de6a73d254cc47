/*
 * Tests dialogs and list controls that read or write through DB.Verbindung, each backed by a
 * FakeConnection whose callback answers only matching SQL and returns null otherwise. Datenbank
 * installs the fake, and TearDown restores the connection factory. Tests that change the signed-in
 * user or a rights flag restore them in finally, since both are static. Feld reaches designer
 * controls through private fields, and MitJa answers prompts the dialogs raise while switching
 * users or scopes. The assertions then check what each dialog loaded and the statements it sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using drariLin.Tests;
using NUnit.Framework;
using prireTec;
using talteNor.cylatroListViewEx;

namespace talteNor.Tests
{
    /// <summary>
    /// The database-bound jobs on the record layer's connection (DB.Verbindung), faked: what each reads back and the
    /// statements it sends.
    /// </summary>
    [TestFixture]
    public class DatabaseJobTests
    {
        /// <summary>
        /// Every connection the record layer opens goes to this one fake until TearDown resets the
        /// factory; the fake is returned so its statements can be checked.
        /// </summary>
        private FakeConnection Datenbank(Func<string, IDictionary<string, object>, DataTable> antwort)
        {
            var oFake = new FakeConnection(antwort);
            DB.Verbindung = () => oFake;
            return oFake;
        }

        [TearDown]
        public void Zuruecksetzen()
        {
            DB.Verbindung = DB.ConnectionFactory;
        }

        /// <summary>
        /// Reads a non-public instance field of the object's runtime type; a misspelled name makes
        /// GetField return null and the test fail with a NullReferenceException.
        /// </summary>
        private static T Feld<T>(object oObjekt, string cName) =>
            (T)oObjekt.GetType().GetField(cName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oObjekt);

        [Test]
        public void EditableList_LoadsTheSavedColumnLayoutFromTheDatabase()
        {
            // Only the query for user 1 with an empty computer name answers, so the query for this
            // computer's layout returns null and the lookup falls through.
            var oFake = Datenbank((sql, p) => sql.Contains("kBenutzer=1") && sql.Contains("cRechnername =''")
                ? FakeConnection.Row("kBenutzer", 1, "nListViewID", 3, "cRechnername", "", "nHeaderID", 2, "nSize", 140, "nSort", 0, "nOrderBy", 0)
                : null);
            using (var lv = new cylatroListView())
            {
                // List view 3 matches the nListViewID in the faked row.
                lv.setListViewHeader(new List<cylatroListViewHeader> { new cylatroListViewHeader(1, 0, "Name", "cName"), new cylatroListViewHeader(2, 1, "Preis", "fPreis") }, 3);

                lv.generateEnabledHeaders();

                // This computer's layout first, then the user's for all computers, which answers.
                Assert.That(oFake.Statements.Where(s => s.Key.StartsWith("SELECT * FROM pf_LVEinstellungen")).Select(s => s.Key.Contains("cRechnername='" + Dns.GetHostName())), Is.EqualTo(new[] { true, false }));
                // Only header 2 appears among the enabled headers, at the stored width of 140.
                Assert.That(lv.getEnabledHeaders().Select(h => (h.Name, h.Size)), Is.EqualTo(new[] { ("Preis", 140) }));
            }
        }

        [Test]
        public void ColumnEditor_LoadsTheUsersFromTheDatabase()
        {
            // The dialog preselects the signed-in user, so it is set to 7 (Carl) and restored in
            // finally.
            int kAngemeldet = DB.kAngemeldeterBenutzer;
            DB.kAngemeldeterBenutzer = 7;
            Datenbank((sql, p) =>
            {
                if (sql != "SELECT * FROM tBenutzer")
                    return null;
                DataTable oBenutzer = FakeConnection.Row("kBenutzer", 1, "cName", "Admin");
                oBenutzer.Rows.Add(7, "Carl");
                return oBenutzer;
            });
            var lHeader = new List<cylatroListViewExHeader> { new cylatroListViewExHeader(1, 0, "Name", "cName") };
            try
            {
                using (var oDialog = new cylatroListViewExHeaderEdit(lHeader, lHeader, 7))
                {
                    var cbBenutzer = Feld<ComboBox>(oDialog, "cbBenutzer");

                    // An entry for all users with value "0" precedes the users in the order the
                    // table returned them.
                    Assert.That(cbBenutzer.Items.Cast<cylatroComboBoxFilterItem>().Select(i => (i.Name, i.Value)),
                        Is.EqualTo(new[] { ("Alle Benutzer", "0"), ("Admin", "1"), ("Carl", "7") }));
                    Assert.That(((cylatroComboBoxFilterItem)cbBenutzer.SelectedItem).Value, Is.EqualTo("7"));
                }
            }
            finally
            {
                DB.kAngemeldeterBenutzer = kAngemeldet;
            }
        }

        /// <summary>Führt die Aktion aus und beantwortet jede Rückfrage, die sie stellt, mit Ja.</summary>
        private static void MitJa(Action aktion)
        {
            // A WinForms timer ticks through the UI thread's message loop, so it fires while a
            // modal dialog opened during the action runs its own loop. Each tick answers the last
            // visible modal form with Yes, which closes it.
            var oTimer = new Timer { Interval = 100 };
            oTimer.Tick += (sender, e) =>
            {
                Form oFrage = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (oFrage != null)
                    oFrage.DialogResult = DialogResult.Yes;
            };
            oTimer.Start();
            aktion();
            oTimer.Stop();
            oTimer.Dispose();
        }

        [Test]
        public void SummaryEditor_SwitchedToAUserWithStoredSummaries_ShowsEachSummaryOnce()
        {
            int kAngemeldet = DB.kAngemeldeterBenutzer;
            DB.kAngemeldeterBenutzer = 7;
            Datenbank((sql, p) =>
            {
                if (sql == "SELECT * FROM tBenutzer")
                {
                    DataTable oBenutzer = FakeConnection.Row("kBenutzer", 1, "cName", "Admin");
                    oBenutzer.Rows.Add(7, "Carl");
                    return oBenutzer;
                }
                if (sql.StartsWith("INSERT"))
                    return FakeConnection.Row("kListViewExSummary", 5);
                // Admin hat die zweite Zusammenfassung gespeichert.
                return sql.Contains("FROM tListViewExSummary") && sql.Contains("kBenutzer = 1")
                    ? FakeConnection.Row("kListViewExSummary", 3, "kBenutzer", 1, "kBenutzerAdmin", 1, "nListViewID", 9, "nSummaryID", 2)
                    : null;
            });
            var lVerfuegbar = new List<cylatroListViewExSummary> { new cylatroListViewExSummary(1, "Summe"), new cylatroListViewExSummary(2, "Anzahl") };
            try
            {
                using (var oDialog = new cylatroListViewExSummaryEdit(lVerfuegbar, lVerfuegbar, 9))
                {
                    var cbBenutzer = Feld<ComboBox>(oDialog, "cbBenutzer");

                    // After switching to Admin, each available summary is listed once, and only
                    // the stored one is checked.
                    MitJa(() => cbBenutzer.SelectedItem = cbBenutzer.Items.Cast<cylatroComboBoxFilterItem>().Single(i => i.Value == "1"));

                    var lvSummaries = Feld<cylatroListViewEx.cylatroListViewEx>(oDialog, "lvSummaries");
                    Assert.That(lvSummaries.DataObjectList.Cast<cylatroObject>().Select(o => (o.get("cAnzeigeText"), o.Checked)),
                        Is.EqualTo(new[] { ("Summe", false), ("Anzahl", true) }));
                }
            }
            finally
            {
                DB.kAngemeldeterBenutzer = kAngemeldet;
            }
        }

        [Test]
        public void SummaryEditor_SwitchedToAllComputers_ShowsTheSummariesStoredForAllComputers()
        {
            Datenbank((sql, p) =>
            {
                if (sql.StartsWith("INSERT"))
                    return FakeConnection.Row("kListViewExSummary", 5);
                // Für alle Rechner ist die zweite Zusammenfassung gespeichert (ohne Rechnernamen).
                return sql.StartsWith("SELECT") && sql.Contains("FROM tListViewExSummary") && sql.Contains("cRechnername is null")
                    ? FakeConnection.Row("kListViewExSummary", 3, "kBenutzer", 1, "kBenutzerAdmin", 1, "nListViewID", 9, "nSummaryID", 2)
                    : null;
            });
            var lVerfuegbar = new List<cylatroListViewExSummary> { new cylatroListViewExSummary(1, "Summe"), new cylatroListViewExSummary(2, "Anzahl") };
            using (var oDialog = new cylatroListViewExSummaryEdit(lVerfuegbar, lVerfuegbar, 9))
            {
                // Ticking the box reloads the summaries for all computers; any prompt is answered
                // Yes.
                MitJa(() => Feld<CheckBox>(oDialog, "cbAllComputers").Checked = true);

                var lvSummaries = Feld<cylatroListViewEx.cylatroListViewEx>(oDialog, "lvSummaries");
                Assert.That(lvSummaries.DataObjectList.Cast<cylatroObject>().Select(o => (o.get("cAnzeigeText"), o.Checked)),
                    Is.EqualTo(new[] { ("Summe", false), ("Anzahl", true) }));
            }
        }

        [Test]
        public void ColorEditor_SwitchedToAUserWithoutStoredColors_ShowsTheDefaultColors()
        {
            int kAngemeldet = DB.kAngemeldeterBenutzer;
            DB.kAngemeldeterBenutzer = 7;
            Datenbank((sql, p) =>
            {
                if (sql == "SELECT * FROM tBenutzer")
                {
                    DataTable oBenutzer = FakeConnection.Row("kBenutzer", 1, "cName", "Admin");
                    oBenutzer.Rows.Add(7, "Carl");
                    return oBenutzer;
                }
                if (sql.StartsWith("INSERT"))
                    return FakeConnection.Row("kListViewExColor", 5);
                // Nur Carl hat die Farbe geändert: Rot statt Blau.
                return sql.Contains("FROM tListViewExColor") && sql.Contains("kBenutzer = 7")
                    ? FakeConnection.Row("kListViewExColor", 3, "kBenutzer", 7, "nListViewID", 9, "nColorID", 1, "nSubColorID", 1, "cRGB", "255;0;0")
                    : null;
            });
            // The default color carries blue as its only sub-color, and oAktiv is a copy of it
            // used as the active list.
            var oFarbe = new cylatroListViewExColor(1, 0, 9, "Negativ", "", "");
            oFarbe.addColor(new cylatroListViewExSubColorObject(1, System.Drawing.Color.FromArgb(0, 0, 255), "1", "Zeile"));
            var oAktiv = new cylatroListViewExColor();
            oAktiv.cylatroIClonable(oFarbe);
            try
            {
                using (var oDialog = new cylatroListViewExColorEdit(new List<cylatroListViewExColor> { oAktiv }, new List<cylatroListViewExColor> { oFarbe }, new List<cylatroListViewExHeader>(), 9))
                {
                    var cbBenutzer = Feld<ComboBox>(oDialog, "cbBenutzer");
                    var lvColors = Feld<cylatroListViewEx.cylatroListViewEx>(oDialog, "lvColors");
                    Func<string> cFarbe = () => ((prireTec.classes.solsaTec.cylatroListViewexcolor)lvColors.DataObjectList[0]).SubColors[0].get("cColor");
                    // The dialog opens for user 7 and shows Carl's stored red.
                    Assert.That(cFarbe(), Is.EqualTo("255;0;0"));

                    MitJa(() => cbBenutzer.SelectedItem = cbBenutzer.Items.Cast<cylatroComboBoxFilterItem>().Single(i => i.Value == "1"));

                    // Admin has nothing stored, so switching shows the default blue again.
                    Assert.That(cFarbe(), Is.EqualTo("0;0;255"));
                }
            }
            finally
            {
                DB.kAngemeldeterBenutzer = kAngemeldet;
            }
        }

        [Test]
        public void ColumnEditor_WidthOfAnActivatedColumn_IsNotWrittenIntoTheAvailableColumn()
        {
            bool bDarfAendern = cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern;
            // The right to change one's own column settings is granted so the width cell can be
            // edited, and the old value is restored in finally.
            cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern = true;
            Datenbank((sql, p) => null);
            var oPreis = new cylatroListViewExHeader(2, 1, "Preis", "fPreis");
            var lVerfuegbar = new List<cylatroListViewExHeader> { new cylatroListViewExHeader(1, 0, "Name", "cName"), oPreis };
            try
            {
                using (var oDialog = new cylatroListViewExHeaderEdit(new List<cylatroListViewExHeader> { new cylatroListViewExHeader(1, 0, "Name", "cName") }, lVerfuegbar, 7))
                {
                    oDialog.Show();
                    var lvVerfuegbar = Feld<cylatroListViewEx.cylatroListViewEx>(oDialog, "lvHeadersAvailable");
                    var lvAktiv = Feld<cylatroListViewEx.cylatroListViewEx>(oDialog, "lvHeadersEnabled");
                    // Selecting Preis among the available columns and clicking activate adds it to
                    // the enabled list.
                    lvVerfuegbar.getLVI(1).Selected = true;
                    Feld<Button>(oDialog, "btnAktivate").PerformClick();

                    var tbBreite = new TextBox();
                    // Edits the width cell of row 1, the newly activated Preis, and commits the
                    // edit with EndEditing(true).
                    lvAktiv.StartEditing(tbBreite, lvAktiv.getLVI(1), lvAktiv.getHeaderIndex("Breite"));
                    tbBreite.Text = "250";
                    lvAktiv.EndEditing(true);

                    Assert.That(oDialog.lEnabledHeaders.Select(h => (h.Name, h.Size)), Is.EqualTo(new[] { ("Name", 100), ("Preis", 250) }));
                    // The available header object keeps its width of 100, so the width set on the
                    // activated column does not reach the available one.
                    Assert.That(oPreis.Size, Is.EqualTo(100));
                }
            }
            finally
            {
                cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern = bDarfAendern;
            }
        }

        [Test]
        public void SelectionBox_FillsItsEntriesFromTheDatabase()
        {
            Datenbank((sql, p) =>
            {
                // Only this exact statement answers.
                if (sql != "SELECT cName, cISO FROM tLand ORDER BY cName ASC")
                    return null;
                DataTable oLaender = FakeConnection.Row("cName", "Deutschland", "cISO", "DE");
                oLaender.Rows.Add("Österreich", "AT");
                return oLaender;
            });
            using (var cb = new cylatroListViewExFilterComboBox())
            {
                cb.Init(ComboBoxDataSet.ComboBoxSelect.Land);

                // Items keep the order of the returned rows, with the country name as text and the
                // ISO code as value.
                Assert.That(cb.Items.Cast<cylatroComboBoxFilterItem>().Select(i => (i.Name, i.Value)), Is.EqualTo(new[] { ("Deutschland", "DE"), ("Österreich", "AT") }));
            }
        }

        [Test]
        public void TemplateChoiceOfAType_ListsTheLabelTemplatesOfThatType()
        {
            // Answers only when @nTyp is the Liefetikett type, so the combo box must pass the
            // requested type as the parameter.
            Datenbank((sql, p) => sql.StartsWith("SELECT kLLVorlage, cName FROM tLLVorlage") && (int)p["@nTyp"] == (int)prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Liefetikett
                ? FakeConnection.Row("kLLVorlage", 4, "cName", "Lieferantenetikett")
                : null);
            using (var cb = new cylatroComboBoxAmazon())
            {
                // The supplier label dialog's choice (LieferantenEtikettDrucken).
                cb.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.cylatroComboBoxSelectDruckvorlagen2, prireTec.classes.solsaTec.cylatroDruckvorlage.VorlagenTypen.Liefetikett);

                Assert.That(cb.Items.Cast<cylatroComboBoxItemAmazon>().Select(i => (i.ToString(), i.LLVorlage)), Is.EqualTo(new[] { ("Lieferantenetikett", 4) }));
            }
        }

        [Test]
        public void CategoryBrowser_LoadsTheTopCategoriesFromTheDatabase()
        {
            Datenbank((sql, p) =>
            {
                if (!sql.StartsWith("SELECT * FROM tKategorie"))
                    return null;
                // Clone copies the one-row table's schema without its rows. The answer then
                // depends on @kOberKategorie: the top level gets Tassen (sort 2), Becher (sort 1)
                // and the inactive Alt, while category 1 gets Kaffee.
                DataTable oKategorien = FakeConnection.Row("kKategorie", 0, "kOberKategorie", 0, "cName", "", "nSort", 0, "istAktiv", 1).Clone();
                if ((int)p["@kOberKategorie"] == 0)
                {
                    oKategorien.Rows.Add(1, 0, "Tassen", 2, 1);
                    oKategorien.Rows.Add(2, 0, "Becher", 1, 1);
                    oKategorien.Rows.Add(3, 0, "Alt", 0, 0);
                }
                else if ((int)p["@kOberKategorie"] == 1)
                    oKategorien.Rows.Add(4, 1, "Kaffee", 0, 1);
                return oKategorien;
            });
            using (var oBrowser = new WawiKategorienBrowser())
            {
                // The top categories hang below the tree's first root node.
                TreeNode oWurzel = oBrowser.Controls.OfType<TreeView>().Single().Nodes[0];

                // Active ones only, by their sort number; their subcategories are loaded ahead.
                Assert.That(oWurzel.Nodes.Cast<TreeNode>().Select(n => n.Text + "(" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(u => u.Text)) + ")"),
                    Is.EqualTo(new[] { "Becher()", "Tassen(Kaffee)" }));
            }
        }

        [Test]
        public void ValueCache_ValueEnteredBeforeTheListIsLoaded_StillListsTheStoredValues()
        {
            // The stored value "Gruen" comes from the query that selects AS cString.
            Datenbank((sql, p) => sql.Contains("AS cString") ? FakeConnection.Row("cString", "Gruen") : null);
            using (var cb = new cylatroListViewExUserEingabeComboBox("tWertCacheDb", "cFarbe"))
            {
                cb.Text = "Rot";
                // OnKeyDown is protected on Control, so it is invoked by reflection to enter "Rot"
                // before the list is ever loaded.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cb, new object[] { new KeyEventArgs(Keys.Return) });

                cb.LoadItems();

                // Loading merges the stored and the entered value, sorted.
                Assert.That(cb.Items, Is.EqualTo(new[] { "Gruen", "Rot" }));
            }
        }

        [Test]
        public void SaveLayoutAtScope_WritesTheLayoutToTheDatabase()
        {
            var oFake = Datenbank((sql, p) => null);
            var lHeader = new List<cylatroListViewHeader> { new cylatroListViewHeader(4, 2, "Name", "cName", 120) };
            // List view 5 and user 1, as the asserted statements show.
            using (var oDialog = new EinstellungenSpeichern(lHeader, 5, 1))
            {
                oDialog.Show();
                // The scope "this user on all computers" stores an empty computer name.
                Feld<RadioButton>(oDialog, "rb_dieserBenutzerAlleRechner").Checked = true;

                Feld<Button>(oDialog, "btn_speichern").PerformClick();

                // The old layout of that scope is deleted before the new one is inserted.
                Assert.That(oFake.Statements[0].Key, Is.EqualTo("DELETE FROM pf_LVEinstellungen WHERE nListViewID=5 AND kBenutzer=1 AND cRechnername=''"));
                // The header was built with ID 4, sort 2 and width 120, and those values appear in
                // the inserted row.
                Assert.That(new[] { "kBenutzer", "nListViewID", "cRechnername", "nHeaderID", "nSize", "nSort" }.Select(c => oFake.Inserted("pf_LVEinstellungen", c)),
                    Is.EqualTo(new object[] { 1, 5, "", 4, 120, 2 }));
            }
        }

        [Test]
        public void EditedPriceCell_SavesTheTypedPriceAsAParameter()
        {
            var oFake = Datenbank((sql, p) => null);
            // A real-valued cell limited to positive numbers by "++".
            var oZelle = new cylatroListViewEditableCellTextBox("real", "++", 0, System.Drawing.Color.White);
            oZelle.SQL.Add("UPDATE ebay_item2kombi SET fPreis = #INPUT# WHERE kItem = #ebay_item2Kombi.kItem#");

            // #INPUT# becomes the parameter @INPUT, and the row placeholder is inlined from the
            // dictionary as 3.
            oZelle.saveInDB("12,5", new Dictionary<string, string> { { "ebay_item2Kombi.kItem", "3" } });

            Assert.That(oFake.Statements.Single().Key, Is.EqualTo("UPDATE ebay_item2kombi SET fPreis = @INPUT WHERE kItem = 3"));
            // The typed "12,5" with a decimal comma is sent as "12.5".
            Assert.That(oFake.Statements.Single().Value["@INPUT"], Is.EqualTo("12.5"));
        }
    }
}
