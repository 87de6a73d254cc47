/*
 * Tests for the list view control that run without a database. Setup clears the connection string
 * and resets a static colour option before each test. The helpers build a two-column list and
 * article objects whose price is stored as a string. Most tests add filters and headers, load
 * objects with setDataObjectList, and then read the rows back through VirtualListSize and
 * GetObjectAt. The editing and export tests first place the control on a shown form. The export
 * helper reaches private fields by reflection and uses a timer to confirm the modal dialog that
 * appears while the export button is being clicked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using prireTec;
using talteNor.cylatroListViewEx;
using talteNor.cylatroListViewEx.Filter;

namespace talteNor.Tests
{
    [TestFixture]
    public class ListViewExTests
    {
        /// <summary>
        /// Runs before every test. The empty connection string keeps every test away from a
        /// database, and the last test depends on it to get the missing-connection error. The
        /// colour option is static, so it is set again here rather than left over from an earlier
        /// test.
        /// </summary>
        [SetUp]
        public void KeineDatenbank()
        {
            DB.conString = "";
            prireTec.classes.solsaTec.cylatroOptions.AlternierendeFarbenListviews = false;
        }

        /// <summary>
        /// The price is passed as a string even though its type is Decimal, so later assertions
        /// compare it against strings such as "4".
        /// </summary>
        private static cylatroObject Artikel(string cArtNr, string cPreis)
        {
            var oArtikel = new cylatroObject();
            oArtikel.addOrSetMember("cArtNr", cArtNr, SqlDbType.NVarChar);
            oArtikel.addOrSetMember("fPreis", cPreis, SqlDbType.Decimal);
            return oArtikel;
        }

        /// <summary>
        /// Builds two headers. The first argument is the ID that GetHeaderByID looks up: ID 1 is
        /// the article number and ID 2 is the price. Price is the second column, which is index 1
        /// in StartEditing.
        /// </summary>
        private static cylatroListViewEx.cylatroListViewEx Liste()
        {
            var lv = new cylatroListViewEx.cylatroListViewEx();
            lv.setListViewHeader(new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1, 0, "Artikelnummer", "cArtNr"),
                new cylatroListViewExHeader(2, 1, "Preis", "fPreis")
            });
            return lv;
        }

        [Test]
        public void ObjectList_IsShownAndFilteredByInterval()
        {
            using (var lv = Liste())
            {
                // Inclusive bounds of 5 to 20: 4 and 21 fall outside, while 5 and 12 stay, so two
                // rows remain with A2 first.
                lv.addFilter(new cylatroListViewExFilter_IntervallFilter("Preis", 5, 20, "tArtikel", "fPreis",
                    cylatroListViewExFilter_IntervallFilter.OperationEnum.KleinerGleichGroesserGleich));
                lv.setDataObjectList(new List<cylatroObject> { Artikel("A1", "4"), Artikel("A2", "5"), Artikel("A3", "12"), Artikel("A4", "21") });

                Assert.That(lv.VirtualListSize, Is.EqualTo(2));
                Assert.That(lv.GetObjectAt(0).get("cArtNr"), Is.EqualTo("A2"));
            }
        }

        [Test]
        public void ObjectList_ExclusiveIntervalDropsTheBounds()
        {
            using (var lv = Liste())
            {
                // Exclusive bounds of 5 to 12: both 5 and 12 sit on a bound and are dropped, so
                // only 6 (A2) remains.
                lv.addFilter(new cylatroListViewExFilter_IntervallFilter("Preis", 5, 12, "tArtikel", "fPreis",
                    cylatroListViewExFilter_IntervallFilter.OperationEnum.KleinerGroesser));
                lv.setDataObjectList(new List<cylatroObject> { Artikel("A1", "5"), Artikel("A2", "6"), Artikel("A3", "12") });

                Assert.That(lv.VirtualListSize, Is.EqualTo(1));
                Assert.That(lv.GetObjectAt(0).get("cArtNr"), Is.EqualTo("A2"));
            }
        }

        [Test]
        public void ObjectList_IntervalReset_RefiltersWithTheNewBounds()
        {
            using (var lv = Liste())
            {
                // The filter starts wide enough, 0 to 100, for all three rows to pass.
                var oFilter = new cylatroListViewExFilter_IntervallFilter("Preis", 0, 100, "tArtikel", "fPreis",
                    cylatroListViewExFilter_IntervallFilter.OperationEnum.KleinerGleichGroesserGleich);
                lv.addFilter(oFilter);
                lv.setDataObjectList(new List<cylatroObject> { Artikel("A1", "4"), Artikel("A2", "12"), Artikel("A3", "40") });

                // The new bounds are 10 to 20, and the list is refreshed afterwards. Of 4, 12 and
                // 40, only 12 (A2) is expected to pass.
                oFilter.ResetSQL(10, 20, "tArtikel", "fPreis", cylatroListViewExFilter_IntervallFilter.OperationEnum.KleinerGleichGroesserGleich);
                lv.refreshData();

                Assert.That(lv.VirtualListSize, Is.EqualTo(1));
                Assert.That(lv.GetObjectAt(0).get("cArtNr"), Is.EqualTo("A2"));
            }
        }

        [Test]
        public void ObjectList_KeptInItsSortOrder_ShowsEachRowOnce_AlsoWhenFiltered()
        {
            // Runs the same check once without a filter and once with a filter that admits every
            // row. Both runs must give the same order with no duplicated row.
            foreach (bool bGefiltert in new[] { false, true })
            {
                using (var lv = new cylatroListViewEx.cylatroListViewEx())
                {
                    lv.setListViewHeader(new List<cylatroListViewExHeader>
                    {
                        new cylatroListViewExHeader(1, 0, "Artikelnummer", "cArtNr"),
                        new cylatroListViewExHeader(2, 1, "Preis", "fPreis") { StdOrderBy = OrderBy.SortierungAbsteigend }
                    });
                    if (bGefiltert)
                        lv.addFilter(new cylatroListViewExFilter_IntervallFilter("Preis", 0, 100, "tArtikel", "fPreis",
                            cylatroListViewExFilter_IntervallFilter.OperationEnum.KleinerGleichGroesserGleich));
                    lv.setDataObjectList(new List<cylatroObject> { Artikel("A1", "4"), Artikel("A2", "12"), Artikel("A3", "7") }, true);

                    // Every index from 0 to VirtualListSize - 1 is read, so a repeated row would
                    // make the sequence longer than the three expected entries.
                    Assert.That(Enumerable.Range(0, lv.VirtualListSize).Select(i => lv.GetObjectAt(i).get("cArtNr")), Is.EqualTo(new[] { "A2", "A3", "A1" }), "gefiltert: " + bGefiltert);
                }
            }
        }

        [Test]
        public void ObjectList_DateFilterOrEmpty_KeepsTheLaterAndTheEmptyDates()
        {
            // A local factory that adds a delivery date member, typed DateTime, to an article
            // priced at 1.
            Func<string, string, cylatroObject> Geliefert = (cArtNr, dDatum) =>
            {
                var oArtikel = Artikel(cArtNr, "1");
                oArtikel.addOrSetMember("dLieferdatum", dDatum, SqlDbType.DateTime);
                return oArtikel;
            };
            using (var lv = Liste())
            using (var dtp = new DateTimePicker { Value = new DateTime(2026, 12, 1) })
            {
                var oFilter = new cylatroListViewExFilter("Lieferdatum", "dLieferdatum", dtp);
                // With this operation and the picker's date of 1 December 2026, the test expects
                // 20 November to be dropped and both 24 December and the empty date to be kept.
                oFilter.setOperation("45");
                lv.addFilter(oFilter);
                lv.setDataObjectList(new List<cylatroObject> { Geliefert("A1", "2026-11-20"), Geliefert("A2", "2026-12-24"), Geliefert("A3", "") });

                Assert.That(Enumerable.Range(0, lv.VirtualListSize).Select(i => lv.GetObjectAt(i).get("cArtNr")), Is.EqualTo(new[] { "A2", "A3" }));
            }
        }

        [Test]
        public void InPlaceEdit_WritesAValidNumberAndRejectsOneOutsideTheRule()
        {
            using (var oForm = new Form())
            using (var lv = Liste())
            {
                // The price column only accepts numbers greater than ValidationNumber, which is 0
                // here.
                lv.GetHeaderByID(2).ValidateNumber = cylatroListViewExHeader.NumberValidation.ZahlGroesser;
                lv.GetHeaderByID(2).ValidationNumber = 0;
                cylatroObject oArtikel = Artikel("A1", "4");
                // The control is shown on a form before data is loaded and before lv.Items is used
                // for editing.
                oForm.Controls.Add(lv);
                oForm.Show();
                lv.setDataObjectList(new List<cylatroObject> { oArtikel });
                int nGeschrieben = 0;
                // Counts the writes that complete. After the rejected -3 and the accepted 7, the
                // count must be 1, so the event must not fire for a rejected value.
                lv.AfterCylatroSubItemEndEditing += (sender, e) => nGeschrieben++;

                var tbEdit = new TextBox();
                lv.StartEditing(tbEdit, lv.Items[0], 1);
                // -3 breaks the greater-than-0 rule, so the object must keep its price of 4.
                tbEdit.Text = "-3";
                lv.EndEditing(true);
                Assert.That(oArtikel.get("fPreis"), Is.EqualTo("4"));

                // The same TextBox is reused for the second edit, on column 1 (price) of the first
                // row.
                lv.StartEditing(tbEdit, lv.Items[0], 1);
                tbEdit.Text = "7";
                lv.EndEditing(true);
                Assert.That(oArtikel.get("fPreis"), Is.EqualTo("7"));
                Assert.That(nGeschrieben, Is.EqualTo(1));
            }
        }

        [Test]
        public void InPlaceEdit_ChoiceColumn_OffersItsEntriesAtTheCellsValue()
        {
            using (var oForm = new Form())
            using (var lv = Liste())
            {
                cylatroListViewExHeader oHeader = lv.GetHeaderByID(1);
                // The article number column is edited through this combo box with the
                // Preisglaettung selection. The cell's text is set so the test can check which
                // entry gets selected.
                oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.cylatroComboBoxAmazon;
                oHeader.Select = cylatroComboBoxAmazon.cylatroComboBoxSelect.Preisglaettung;
                oForm.Controls.Add(lv);
                oForm.Show();
                lv.setDataObjectList(new List<cylatroObject> { Artikel("X.49 / X.99 (rundenauf 49 bzw. 99 Cent)", "4") });

                // What a double-click on the cell does.
                var cbEdit = (cylatroComboBoxAmazon)oHeader.EditControl;
                // Column 0 is the article number column, which is the one this header describes.
                lv.StartEditing(cbEdit, lv.Items[0], 0);

                // Expects eight entries, with the entry whose Value is "1" preselected to match
                // the cell's text.
                Assert.That(cbEdit.Items.Count, Is.EqualTo(8));
                Assert.That(((cylatroComboBoxItemAmazon)cbEdit.SelectedItem).Value, Is.EqualTo("1"));
            }
        }

        [Test]
        public void IntervallFilter_ResetSQL_UsesTheNewBounds()
        {
            var oFilter = new cylatroListViewExFilter_IntervallFilter("Preis", 1, 2, "tArtikel", "fPreis",
                cylatroListViewExFilter_IntervallFilter.OperationEnum.KleinerGroesser);

            // ResetSQL replaces the bounds, table, column and operation together.
            oFilter.ResetSQL(5, 8, "tPreis", "fNetto", cylatroListViewExFilter_IntervallFilter.OperationEnum.KleinerGleichGroesserGleich);

            // The clause must use only the new table.column and the inclusive >= / <= pair.
            // Nothing of 1, 2, tArtikel or the exclusive operation may remain.
            Assert.That(oFilter.getSQLWhere(), Is.EqualTo("tPreis.fNetto >= 5 AND tPreis.fNetto <= 8"));
        }

        [Test]
        public void Export_WritesTheListAsCsvHtmlAndXml()
        {
            using (var oForm = new Form())
            using (var lv = Liste())
            {
                oForm.Controls.Add(lv);
                oForm.Show();
                lv.setDataObjectList(new List<cylatroObject> { Artikel("A1", "4"), Artikel("A2", "12") });
                // Confirms the rows exist before the export is handed cylatroListViewItems.
                Assert.That(new[] { lv.Items[0].Text, lv.Items[1].Text }, Is.EqualTo(new[] { "A1", "A2" }));
                using (var oExport = new cylatroListViewExExportFormate(lv.DataObjectList, lv.getEnabledHeader(), lv.cylatroListViewItems))
                {
                    oExport.Show();
                    // Reads the private footer by reflection. Its first control must hold exactly
                    // one button, labelled Öffnen.
                    var pnlFooter = (privaNix.cylatroDialogFooter)typeof(cylatroListViewExExportFormate).GetField("pnlFooter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oExport);
                    Assert.That(pnlFooter.Controls[0].Controls.Cast<Control>().Select(c => c.Text), Is.EqualTo(new[] { "Öffnen" }), "the designer's footer button, no untitled Abbrechen");

                    // CSV output is the header captions followed by the rows. Each field is
                    // followed by ';' and each line ends with Environment.NewLine.
                    Assert.That(Exportiere(oExport, "btnCSV", "csv"), Is.EqualTo("Artikelnummer;Preis;" + Environment.NewLine + "A1;4;" + Environment.NewLine + "A2;12;" + Environment.NewLine));
                    string cHtml = Exportiere(oExport, "btnHTML", "html");
                    // The second data row, A2, carries bgcolor LightGrey.
                    Assert.That(cHtml, Does.StartWith("<html><body><table").And.Contain("<td>Artikelnummer</td>").And.Contain("<td>A1</td>").And.Contain("<td bgcolor=\"LightGrey\">A2</td>"));
                    // XML uses the member names, such as cArtNr and fPreis, as element names
                    // rather than the header captions.
                    Assert.That(Exportiere(oExport, "btnXML", "xml"), Does.Contain("<cArtNr>A1</cArtNr>").And.Contain("<fPreis>12</fPreis>"));
                }
            }
        }

        /// <summary>Klickt den Knopf des Exports und bestätigt den Speichern-Dialog mit einer neuen Datei; gibt ihren Inhalt zurück.</summary>
        private static string Exportiere(cylatroListViewExExportFormate oExport, string cKnopf, string cEndung)
        {
            // Ein leerer Ordner: der Dialog listet ihn sofort (der Temp-Ordner kann Tausende Einträge halten).
            string cOrdner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // The file does not exist yet in the fresh folder, so it counts as a new file.
            string cDatei = Path.Combine(cOrdner, "Export." + cEndung);
            // Setting FileName on the export's private dialog supplies the path without any
            // typing.
            var sfd = (SaveFileDialog)typeof(cylatroListViewExExportFormate).GetField("sfd", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oExport);
            sfd.FileName = cDatei;
            // Bestätigt den Dialog, sobald er sichtbar ist, und versucht es weiter, bis er geschlossen ist (unter Last
            // kann ein Klick zu früh kommen).
            var oTimer = new Timer { Interval = 100 };
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking while a modal
            // loop pumps messages. On each tick it clicks the accept button of any other visible
            // modal form it finds.
            oTimer.Tick += (sender, e) =>
            {
                Form oDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(oOffen => oOffen != oExport && oOffen.Modal && oOffen.Visible && oOffen.AcceptButton != null);
                oDialog?.AcceptButton.PerformClick();
            };
            oTimer.Start();
            ((Button)typeof(cylatroListViewExExportFormate).GetField(cKnopf, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oExport)).PerformClick();
            oTimer.Stop();
            oTimer.Dispose();
            // Die Datei, die der Dialog zurückgab und in die der Export schrieb.
            string cInhalt = File.ReadAllText(sfd.FileName);
            File.Delete(sfd.FileName);
            // The recursive delete also removes anything else the export left in the folder.
            Directory.Delete(cOrdner, true);
            return cInhalt;
        }

        [Test]
        public void DatabaseList_WithoutConnection_SaysSo()
        {
            using (var lv = Liste())
            {
                // A primary key and an SQL frame make the list load from the database when
                // refreshData runs. With the empty connection string from setup, the test expects
                // an InvalidOperationException whose message names the missing
                // Datenbankverbindung.
                lv.addSQLPK("cArtNr");
                lv.SQLFrame = "#SELECT# FROM tArtikel #WHERE#";
                var oFehler = Assert.Throws<InvalidOperationException>(() => lv.refreshData());
                Assert.That(oFehler.Message, Does.Contain("Datenbankverbindung"));
            }
        }
    }
}
