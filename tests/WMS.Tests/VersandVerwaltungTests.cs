/*
 * Exercises the shipping-settings dialog and its view model against registry entries that
 * VersandWorker writes under a database name unique to each run. The fake returns two shipping
 * methods, DHL Paket (1) and DPD (2). Three of the four tests first store settings through one
 * VersandWorker and put a fresh one into GlobalWMS.Instance.VersandWorker. Each test then drives
 * the dialog or the model and loads another VersandWorker to see what was saved. TearDown deletes
 * that database's registry tree and puts back the connection, the connection string and the
 * worker.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using drariLin.Tests;
using Microsoft.Win32;
using NUnit.Framework;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using WMS.Views.Einstellungen;

namespace WMS.Tests
{
    /// <summary>
    /// The shipping settings (the MainView's Versandverwaltung: VersandVerwaltungController): the import/export groups and the
    /// group of each shipping method, kept by the workstation's shipping-data service (VersandWorker) per database.
    /// </summary>
    [TestFixture]
    public class VersandVerwaltungTests
    {
        /// <summary>
        /// Holds the connection string from before the test, which TearDown restores.
        /// </summary>
        private string cAlt;
        private FakeConnection fake;

        [SetUp]
        public void Datenbank()
        {
            cAlt = prireTec.DB.conString;
            // A database name of its own for each run: runs side by side share the registry.
            prireTec.DB.conString = "Data Source=localhost;Initial Catalog=Test" + Guid.NewGuid().ToString("N");
            fake = new FakeConnection((sql, parameters) =>
            {
                if (!sql.StartsWith("SELECT * FROM tVersandArt", StringComparison.Ordinal))
                    return null;
                DataTable versandarten = FakeConnection.Row("kVersandArt", 1, "cName", "DHL Paket");
                versandarten.Rows.Add(2, "DPD");
                return versandarten;
            });
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Zuruecksetzen()
        {
            // With false, a missing key does not throw, so this works for any run that left no
            // registry entries.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\example-vendor\\WMS\\" + prireTec.DB.Datenbank, false);
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            prireTec.DB.conString = cAlt;
            GlobalWMS.Instance.VersandWorker = null;
        }

        [Test]
        public void Run_AMethodGetsTheGroupChosenInTheList_AndTheNextLoginKeepsIt()
        {
            // Stored before groups had names: DHL's folders become the group "Neue Gruppe 1".
            var oAlt = new VersandWorker();
            oAlt.lVersandDaten[0].cExportPfad = "C:\\Export";
            oAlt.lVersandDaten[0].cImportPfad = "C:\\Import";
            oAlt.speicherVersandInRegistry();
            GlobalWMS.Instance.VersandWorker = new VersandWorker();

            string cReiter = null;
            List<string> lAngeboten = null;
            // This runs on every Application.Idle while the modal dialog is open. The cReiter
            // check makes it act only once, on the first idle with a visible view.
            EventHandler eingabe = (_, _) =>
            {
                var oView = Application.OpenForms.OfType<VersandVerwaltungView>().FirstOrDefault(f => f.Visible);
                if (oView == null || cReiter != null)
                    return;
                cReiter = ((TabControl)oView.Controls.Find("tabGruppen", true)[0]).TabPages[0].Text;
                var lvVersandarten = (DataListView)oView.Controls.Find("lvVersandarten", true)[0];
                // Opens the editor of row 1 in the last column, the group column. Its editor is
                // expected to be a ComboBox named cellEditor inside the list.
                lvVersandarten.EditCell(1, lvVersandarten.Columns.Count - 1);
                var cbGruppe = (ComboBox)lvVersandarten.Controls.Find("cellEditor", false)[0];
                lAngeboten = cbGruppe.Items.Cast<object>().Select(o => o.ToString()).ToList();
                cbGruppe.SelectedIndex = 0;
                // OnKeyDown is protected, so it is called by reflection to commit the choice with
                // Enter, as a key press would.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cbGruppe, new object[] { new KeyEventArgs(Keys.Enter) });
                ((Button)oView.Controls.Find("btnOK", true)[0]).PerformClick();
                // A view that its button left open is closed, and the test fails on what is missing.
                if (oView.Visible)
                    oView.Close();
            };
            // Run returns only when the dialog closes. The handler is removed in finally, so a
            // failing run leaves no handler behind for later tests.
            Application.Idle += eingabe;
            try
            {
                VersandVerwaltungController.Run();
            }
            finally
            {
                Application.Idle -= eingabe;
            }

            Assert.That(cReiter, Is.EqualTo("Neue Gruppe 1"));
            Assert.That(lAngeboten, Is.EqualTo(new[] { "Neue Gruppe 1" }));
            var oNeu = new VersandWorker();
            // Both methods are expected in the one group: one from its legacy folders, and the
            // other from the choice made in the list.
            Assert.That(oNeu.lVersandDaten.Select(d => d.Name), Is.EqualTo(new[] { "Neue Gruppe 1", "Neue Gruppe 1" }));
            Assert.That(oNeu.lVersandDaten[1].cExportPfad, Is.EqualTo("C:\\Export"));
            Assert.That(oNeu.lVersandDaten[1].cImportPfad, Is.EqualTo("C:\\Import"));
        }

        [Test]
        public void Groups_ANameTwiceIsRefused_ADeletedGroupsMethodsAreSavedWithoutIt()
        {
            var oAlt = new VersandWorker();
            // Every method starts in the same named group with an export folder.
            oAlt.lVersandDaten.ForEach(d => { d.Name = "Gruppe A"; d.cExportPfad = "C:\\Export"; });
            oAlt.speicherVersandInRegistry();
            GlobalWMS.Instance.VersandWorker = new VersandWorker();
            var oModel = new VersandVerwaltungViewModel();
            oModel.LoadImportExportSettings();

            oModel.CreateNewGroup();
            // The expected refusal shows that the duplicate check ignores case and the leading
            // space, so " gruppe a" clashes with "Gruppe A".
            oModel.VersandVerwaltungImportViewModels[1].Name = " gruppe a";
            Assert.That(oModel.ValidateMappings(), Does.Contain("2x dieselbe Gruppe"));

            // Deleting the original group removes the clash. Its methods are then saved with an
            // empty name and an empty folder, which the "|" pairs show.
            oModel.VersandVerwaltungImportViewModels[0].Delete();
            Assert.That(oModel.ValidateMappings(), Is.Empty);
            oModel.SaveSettings();

            var oNeu = new VersandWorker();
            Assert.That(oNeu.lVersandDaten.Select(d => d.Name + "|" + d.cExportPfad), Is.EqualTo(new[] { "|", "|" }));
        }

        [Test]
        public void CreateNewGroup_AfterRepairedLegacyEntries_GivesANameNotYetGiven()
        {
            // Stored before groups had names: DHL without folders stays without a group, DPD's folder becomes "Neue Gruppe 2".
            var oAlt = new VersandWorker();
            oAlt.lVersandDaten[1].cExportPfad = "C:\\Export";
            oAlt.speicherVersandInRegistry();
            GlobalWMS.Instance.VersandWorker = new VersandWorker();
            var oModel = new VersandVerwaltungViewModel();
            oModel.LoadImportExportSettings();

            // The new group is expected as "Neue Gruppe 3", after the repaired "Neue Gruppe 2",
            // even though "Neue Gruppe 1" is not in use.
            oModel.CreateNewGroup();

            Assert.That(oModel.VersandVerwaltungImportViewModels.Select(g => g.Name), Is.EqualTo(new[] { "Neue Gruppe 2", "Neue Gruppe 3" }));
        }

        [Test]
        public void GroupEditor_LeftWithoutAChoice_SavesTheMethodWithoutAGroup()
        {
            GlobalWMS.Instance.VersandWorker = new VersandWorker();
            var oModel = new VersandVerwaltungViewModel();
            oModel.LoadImportExportSettings();

            // Opens the group editor by its column caption and leaves it without a choice. Saving
            // must then write an empty group name for both methods.
            oModel.VersandArtMappings[0].BeforeEdit(new ListViewBeforeEditArgs("Versanddatenimport- / Versanddatenexport-Gruppe"));
            oModel.SaveSettings();

            Assert.That(oModel.VersandArtMappings[0].VersandGruppe, Is.Null);
            Assert.That(new VersandWorker().lVersandDaten.Select(d => d.Name), Is.EqualTo(new[] { "", "" }));
        }
    }
}
