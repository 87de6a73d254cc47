/*
 * Tests the WinForms controls of the user interface library: the shipping period picker,
 * validating text box, dialog footer, input checks, form data binding, value cache, grid, tree
 * view and list view. Nested subclasses expose protected handlers (OnKeyDown, OnCellValuePushed,
 * OnMouseClick) and the form's binding handler, so tests can drive them without real input. SetUp
 * empties DB.conString before each test. Several tests add the control to a shown Form before
 * acting on it.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using privaNix;
using prireTec;
using talteNor.Amazon;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;

namespace talteNor.Tests
{
    [TestFixture]
    public class ControlTests
    {
        /// <summary>
        /// Eingeben stands for typing a value and pressing Return, the key the value cache test
        /// expects to store an entry.
        /// </summary>
        private class EingabeBox : cylatroListViewExUserEingabeComboBox
        {
            public EingabeBox(string cTabelle, string cSpalte) : base(cTabelle, cSpalte) { }

            public void Eingeben(string cText)
            {
                Text = cText;
                OnKeyDown(new KeyEventArgs(Keys.Return));
            }
        }

        /// <summary>
        /// Registers one binding with the form's handler and exposes loadIntoObjects, which writes
        /// control values back into the bound objects.
        /// </summary>
        private class KundeForm : cylatroForm.cylatroForm
        {
            public KundeForm(cylatroDataBinding oBinding)
            {
                oDataBindingHandler.addDataBinding(oBinding);
            }

            public void Uebernehmen()
            {
                oDataBindingHandler.loadIntoObjects();
            }
        }

        [SetUp]
        public void KeineDatenbank()
        {
            DB.conString = "";
        }

        [Test]
        public void VersandZeitraumPicker_GivesTheChosenDaysInclusiveInItsModus_AndReportsOnlyTheUsersChanges()
        {
            using (var oForm = new Form())
            {
                var picker = new VersandZeitraumPicker { Modus = prireTec.BusinessLayer.Versandverwaltung.VersandZeitraum.ZeitraumModus.LieferscheinDatum };
                oForm.Controls.Add(picker);
                oForm.Show();
                var nGemeldet = 0;
                picker.ValueChanged += (sender, e) => nGemeldet++;

                // Setting the value in code raises no ValueChanged. The start keeps only its date,
                // dropping the 15:00 time, and the end widens to the last moment of its day, the
                // next midnight minus 3 ms.
                picker.Value = new prireTec.BusinessLayer.Versandverwaltung.VersandZeitraum(default, new System.DateTime(2026, 3, 2, 15, 0, 0), new System.DateTime(2026, 3, 5));

                Assert.That(nGemeldet, Is.EqualTo(0));
                var zeitraum = picker.Value;
                Assert.That(zeitraum.Modus, Is.EqualTo(prireTec.BusinessLayer.Versandverwaltung.VersandZeitraum.ZeitraumModus.LieferscheinDatum));
                Assert.That(zeitraum.Von, Is.EqualTo(new System.DateTime(2026, 3, 2)));
                Assert.That(zeitraum.Bis, Is.EqualTo(new System.DateTime(2026, 3, 6).AddMilliseconds(-3)));

                // The inner picker showing the current end date is the end picker; changing it
                // stands for a user edit.
                var bis = picker.Controls.OfType<DateTimePicker>().First(o => o.Value.Date == new System.DateTime(2026, 3, 5));
                bis.Value = new System.DateTime(2026, 3, 9);

                // Exactly one report, for the user's change, and the new end again runs to the
                // next midnight minus 3 ms.
                Assert.That(nGemeldet, Is.EqualTo(1));
                Assert.That(picker.Value.Bis, Is.EqualTo(new System.DateTime(2026, 3, 10).AddMilliseconds(-3)));
                // The default period leaves both bounds unset.
                picker.Value = prireTec.BusinessLayer.Versandverwaltung.VersandZeitraum.Default;
                Assert.That(picker.Value.Von, Is.Null);
                Assert.That(picker.Value.Bis, Is.Null);
            }
        }

        [Test]
        public void TextBox_RejectsANegativeNumber_WhereOnlyPositiveAreAllowed()
        {
            using (var oForm = new Form())
            {
                // GreaterZero rejects "-3" and accepts "7", whose parsed value stays the text "7".
                var tb = new cylatroTextBox { Validation = ValidationType.GreaterZero };
                oForm.Controls.Add(tb);
                oForm.Show();
                tb.Text = "-3";
                Assert.That(tb.validate(), Is.False);
                tb.Text = "7";
                Assert.That(tb.validate(), Is.True);
                Assert.That(tb.cParsedValue, Is.EqualTo("7"));
            }
        }

        [Test]
        public void DialogFooter_ShowsTheDesignersButtonsAndReportsOkAndCancel()
        {
            using (var oForm = new Form())
            {
                var footer = new cylatroDialogFooter();
                footer.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Ok, "OK"));
                footer.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, "Abbrechen"));
                var geklickt = new List<string>();
                footer.ClickedOK += (sender, e) => geklickt.Add("OK");
                footer.ClickedCancel += (sender, e) => geklickt.Add("Abbrechen");
                oForm.Controls.Add(footer);
                oForm.Show();

                // Both designer buttons sit inside the footer's first child control.
                Assert.That(footer.Controls[0].Controls.Count, Is.EqualTo(2));
                footer.getButton(cylatroFooterType.Cancel).PerformClick();
                footer.getButton(cylatroFooterType.Ok).PerformClick();
                // Events arrive in click order, Cancel first.
                Assert.That(geklickt, Is.EqualTo(new[] { "Abbrechen", "OK" }));
            }
        }

        [Test]
        public void EingabenCheck_FlagsANegativeValueForAPositiveOnlyField()
        {
            // "++" limits the real field to positive numbers, so "-5" fails with the positive-only
            // message.
            EingabenCheck oCheck = EingabenCheck.checkeEingabe("-5", "real", 0, "++", false);

            Assert.That(oCheck.EingabeKorrekt(), Is.False);
            Assert.That(oCheck.getError(), Is.EqualTo("Nur positive Zahlen möglich!"));
        }

        [Test]
        public void EingabenCheck_ReportsTextInAnIntegerField()
        {
            // Text that is not a number fails the integer check.
            EingabenCheck oCheck = EingabenCheck.checkeEingabe("zwölf", "int", 0, "", false);

            Assert.That(oCheck.EingabeKorrekt(), Is.False);
        }

        [Test]
        public void DataValidationInt_CorrectsAValueOutsideItsRange()
        {
            // 15 lies above the range 1 to 10, so validation fails and proposes the upper bound
            // 10.
            cylatroDataValidationResult oErgebnis = new cylatroDataValidationInt(1, 10).validate("15");

            Assert.That(oErgebnis.Result, Is.False);
            Assert.That(oErgebnis.CorrectedValue, Is.EqualTo("10"));
        }

        [Test]
        public void Form_LoadsBoundObjectsWhenShownAndWritesEditsBack()
        {
            var oKunde = new cylatroObject();
            oKunde.addOrSetMember("cName", "Muster GmbH", SqlDbType.NVarChar);
            var oBinding = new cylatroDataBinding();
            oBinding.addBoundObject(oKunde);
            using (var oForm = new KundeForm(oBinding))
            {
                var tbName = new TextBox();
                oForm.Controls.Add(tbName);
                oBinding.bindControl(tbName, "cName");

                // Showing the form loads the bound object's cName into the text box.
                oForm.Show();
                Assert.That(tbName.Text, Is.EqualTo("Muster GmbH"));

                tbName.Text = "Beispiel AG";
                // The edit reaches the object only through loadIntoObjects, not by typing alone.
                oForm.Uebernehmen();
                Assert.That(oKunde.get("cName"), Is.EqualTo("Beispiel AG"));
            }
        }

        [Test]
        public void ValueCache_KeepsEnteredValuesOnceAndSorted()
        {
            using (var cb = new EingabeBox("tWertCacheTest", "cFarbe"))
            {
                // "Rot" is entered twice, yet the list holds it once, sorted so that "Blau" comes
                // first.
                cb.Eingeben("Rot");
                cb.Eingeben("Blau");
                cb.Eingeben("Rot");

                cb.LoadItems();

                Assert.That(cb.Items, Is.EqualTo(new[] { "Blau", "Rot" }));
            }
        }

        [Test]
        public void AmazonGrid_ShowsOneRowPerObjectPlusTheNewRow()
        {
            var oA = new cylatroObject();
            oA.addOrSetMember("cSKU", "SKU-1", SqlDbType.NVarChar);
            var oB = new cylatroObject();
            oB.addOrSetMember("cSKU", "SKU-2", SqlDbType.NVarChar);
            using (var grid = new cylatroDataGridView())
            {
                grid.setHeaderList(new List<cylatroListViewHeader> { new cylatroListViewHeader(1, 0, "SKU", "cSKU") });

                // Two objects give two rows, plus the grid's row for new entries, so 3.
                grid.setDataObjectList(new List<cylatroObject> { oA, oB });

                Assert.That(grid.RowCount, Is.EqualTo(3));
            }
        }

        [Test]
        public void TreeView_UncheckingTheLastCheckedChild_UnchecksTheParent()
        {
            using (var tree = new cylatroTreeView { CheckBoxes = true })
            {
                TreeNode oParent = tree.Nodes.Add("Alle");
                TreeNode oKind = oParent.Nodes.Add("A");
                oParent.Nodes.Add("B");

                oKind.Checked = true;
                // With one of two children checked, the parent shows state image 2.
                Assert.That(oParent.StateImageIndex, Is.EqualTo(2));
                // Unchecking the only checked child unchecks the parent and resets its image to 0.
                oKind.Checked = false;

                Assert.That(oParent.Checked, Is.False);
                Assert.That(oParent.StateImageIndex, Is.EqualTo(0));
            }
        }

        private class EditGrid : cylatroDataGridView
        {
            public void Eingeben(int nZeile, string cWert)
            {
                // Pushes a value into column 0 of the given displayed row, as an edit in the grid
                // would.
                OnCellValuePushed(new DataGridViewCellValueEventArgs(0, nZeile) { Value = cWert });
            }
        }

        [Test]
        public void AmazonGrid_ShowsAndEditsOnlyTheFilteredObjects()
        {
            var oA = new cylatroObject();
            oA.addOrSetMember("cSKU", "SKU-1", SqlDbType.VarChar);
            var oB = new cylatroObject();
            oB.addOrSetMember("cSKU", "SKU-2", SqlDbType.VarChar);
            using (var grid = new EditGrid())
            using (var tbSuche = new cylatroTextBox { Text = "SKU-2" })
            {
                grid.setHeaderList(new List<cylatroListViewHeader> { new cylatroListViewHeader(1, 0, "SKU", "cSKU") });
                // The filter keeps objects whose cSKU contains the search box text, so only oB is
                // shown.
                grid.setFilters(new List<cylatroFilter> { new cylatroFilter("SKU", msDatabase.msFilterOperations.contains, "cSKU", tbSuche) });
                grid.setDataObjectList(new List<cylatroObject> { oA, oB });
                // One filtered row plus the new-entry row.
                Assert.That(grid.RowCount, Is.EqualTo(2));

                // Displayed row 0 maps to oB in the filtered list, not to oA at index 0 of the
                // full list.
                grid.Eingeben(0, "SKU-2b");

                Assert.That(oB.getMember("cSKU").getWert(), Is.EqualTo("SKU-2b"));
                Assert.That(oA.getMember("cSKU").getWert(), Is.EqualTo("SKU-1"));
            }
        }

        private class KlickListe : cylatroListView
        {
            public void Klicken(int x, int y)
            {
                // Raises a single left click at the given client coordinates.
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
        }

        [Test]
        public void ListView_LeftClickOnEmptySpace_IsIgnored()
        {
            using (var lv = new KlickListe { CheckBoxes = true })
            {
                // The list has no items, so the click hits nothing and must be ignored without an
                // exception.
                Assert.DoesNotThrow(() => lv.Klicken(10, 10));
            }
        }
    }
}
