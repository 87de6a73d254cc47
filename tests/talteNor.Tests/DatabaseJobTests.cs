using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using prireTec;
using talteNor.cylatroListViewEx;

namespace talteNor.Tests
{
    /// <summary>
    /// The database-bound jobs reach SQL Server through DB.ConnectionFactory; without a connection they say so.
    /// </summary>
    [TestFixture]
    public class DatabaseJobTests
    {
        [SetUp]
        public void KeineDatenbank()
        {
            DB.conString = "";
        }

        private static void SagtKeineVerbindung(TestDelegate oAufruf)
        {
            var oFehler = Assert.Throws<InvalidOperationException>(oAufruf);
            Assert.That(oFehler.Message, Does.Contain("Datenbankverbindung"));
        }

        [Test]
        public void EditableList_LoadsTheSavedColumnLayoutFromTheDatabase()
        {
            using (var lv = new cylatroListView())
            {
                lv.setListViewHeader(new List<cylatroListViewHeader> { new cylatroListViewHeader(1, 0, "Name", "cName") }, 3);

                SagtKeineVerbindung(() => lv.generateEnabledHeaders());
            }
        }

        [Test]
        public void ColumnEditor_LoadsTheUsersFromTheDatabase()
        {
            var lHeader = new List<cylatroListViewExHeader> { new cylatroListViewExHeader(1, 0, "Name", "cName") };

            SagtKeineVerbindung(() => new cylatroListViewExHeaderEdit(lHeader, lHeader, 7).Dispose());
        }

        [Test]
        public void SelectionBox_FillsItsEntriesFromTheDatabase()
        {
            using (var cb = new cylatroListViewExFilterComboBox())
            {
                SagtKeineVerbindung(() => cb.Init(ComboBoxDataSet.ComboBoxSelect.Land));
            }
        }

        [Test]
        public void CategoryBrowser_LoadsTheTopCategoriesFromTheDatabase()
        {
            SagtKeineVerbindung(() => new WawiKategorienBrowser().Dispose());
        }

        [Test]
        public void SaveLayoutAtScope_WritesTheLayoutToTheDatabase()
        {
            var lHeader = new List<cylatroListViewHeader> { new cylatroListViewHeader(1, 0, "Name", "cName") };
            using (var oDialog = new EinstellungenSpeichern(lHeader, 5, 1))
            {
                oDialog.Show();
                var btnSpeichern = (Button)typeof(EinstellungenSpeichern).GetField("btn_speichern", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oDialog);

                SagtKeineVerbindung(() => btnSpeichern.PerformClick());
            }
        }
    }
}
