/*
 * Opens the workstation printer dialog with an NSubstitute connection from
 * prireTec.DB.DatabaseConnectionFactory that holds template sets and per-computer settings, and
 * drives the form once from Application.Idle. The first test reads the listed sets and captures
 * what Save passes to CreateOrUpdate. The second saves scale settings, reads them back through
 * ScaleSaveLoad, and restores that settings file's earlier content. SetUp saves the factory and
 * points Verbindung at a fake that answers null; TearDown restores both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Report;
using NSubstitute;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The workstation's printers (036 CYLATRO_Druckerverwaltung): the template sets that print, with the printers of the
    /// signed-in user on this computer (Report.tVorlagensetEinstellung), on a faked connection.
    /// </summary>
    [TestFixture]
    public class DruckerverwaltungTests
    {
        private Func<string, IDatabaseConnection> _factory;

        [SetUp]
        public void SetUp()
        {
            _factory = prireTec.DB.DatabaseConnectionFactory;
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => null);
        }

        [TearDown]
        public void TearDown()
        {
            prireTec.DB.DatabaseConnectionFactory = _factory;
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void Druckerverwaltung_ShowsThePrintingSets_AndSavesThePrintersChosenForTheSelectedOnes()
        {
            var connection = Substitute.For<IDatabaseConnection>();
            // Three sets of different types; only the Rechnung and Lieferschein sets are expected
            // in the list, and the Kundennachricht set is left out.
            connection.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity>
            {
                new VorlagensetEntity { Id = 1, Name = "Standard", Vorlagensettyp = Vorlagensettyp.Rechnung.Id, IstStandard = true },
                new VorlagensetEntity { Id = 2, Name = "Nachricht", Vorlagensettyp = Vorlagensettyp.Kundennachricht.Id },
                new VorlagensetEntity { Id = 3, Name = "Lager", Vorlagensettyp = Vorlagensettyp.Lieferschein.Id }
            });
            // An existing setting, Id 9, for set 1 on this computer, with printer Buero and one
            // copy.
            connection.FindAllWhere<VorlagensetEinstellungEntity>(Arg.Any<string>(), Arg.Any<object>()).Returns(new List<VorlagensetEinstellungEntity>
            {
                new VorlagensetEinstellungEntity { Id = 9, VorlagensetId = 1, BenutzerId = 1, Rechnername = Environment.MachineName, Druckername1 = "Buero", Kopien1 = 1 }
            });
            List<VorlagensetEinstellungEntity> gespeichert = null;
            // Copies the settings Save passes to CreateOrUpdate, so the assertions see exactly
            // what was handed over.
            connection.When(c => c.CreateOrUpdate(Arg.Any<IEnumerable<VorlagensetEinstellungEntity>>()))
                .Do(call => gespeichert = ((IEnumerable<VorlagensetEinstellungEntity>)call[0]).ToList());
            prireTec.DB.DatabaseConnectionFactory = _ => connection;

            string[] gezeigt = null;
            string drucker1 = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "ArbeitsplatzverwaltungForm");
                if (form == null)
                    return;
                // Unhooked first so the form is driven only once while idle events keep coming.
                Application.Idle -= idle;
                var liste = (ListView)form.Controls.Find("lvVorlagensets", true).Single();
                gezeigt = liste.Items.Cast<ListViewItem>().Select(item => item.Text + ": " + item.SubItems[1].Text).ToArray();
                drucker1 = liste.Items[0].SubItems[2].Text;
                // Row 1 is the Lager set (3) and row 0 is deselected, so the printer and copy
                // choices apply to set 3 only, as the saved values show.
                liste.Items[1].Selected = true;
                liste.Items[0].Selected = false;
                ((ComboBox)form.Controls.Find("cmbDrucker1", true).Single()).SelectedItem = Drucker.AusVorlage;
                ((NumericUpDown)form.Controls.Find("nudDrucker1Exemplare", true).Single()).Value = 3;
                ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;

            int result = new CQuadeDor().CYLATRO_Druckerverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(gezeigt, Is.EqualTo(new[] { "Rechnung: Standard", "Lieferschein: Lager" }));
            Assert.That(drucker1, Is.EqualTo("Buero"));
            // Set 1 keeps its stored printer and one copy, and set 3 gets <AusVorlage> with 3
            // copies, both under this machine's name.
            Assert.That(gespeichert.Select(e => e.VorlagensetId + " " + e.Druckername1 + " x" + e.Kopien1 + " " + e.Rechnername),
                Is.EqualTo(new[] { "1 Buero x1 " + Environment.MachineName, "3 <AusVorlage> x3 " + Environment.MachineName }));
            // The existing row keeps Id 9, while the new row for set 3 carries Id 0.
            Assert.That(gespeichert.Select(e => e.Id), Is.EqualTo(new[] { 9, 0 }));
        }

        [Test]
        public void Druckerverwaltung_Waage_SavesTheScalesRateAndLineEndingForThisComputer()
        {
            var connection = Substitute.For<IDatabaseConnection>();
            connection.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity>());
            connection.FindAllWhere<VorlagensetEinstellungEntity>(Arg.Any<string>(), Arg.Any<object>()).Returns(new List<VorlagensetEinstellungEntity>());
            prireTec.DB.DatabaseConnectionFactory = _ => connection;
            var datei = new melveFen.Forms.Einstellungen.Waage.SaveLoad.ScaleSaveLoad();
            // Remembers the settings file as it was, so finally can restore it, or delete it if it
            // did not exist.
            string vorher = System.IO.File.Exists(datei.FilePath) ? System.IO.File.ReadAllText(datei.FilePath) : null;

            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "ArbeitsplatzverwaltungForm");
                if (form == null)
                    return;
                Application.Idle -= idle;
                var seite = (TabPage)form.Controls.Find("tpWaage", true).Single();
                ((TabControl)seite.Parent).SelectedTab = seite;
                ((ComboBox)form.Controls.Find("cbBaudrate", true).Single()).SelectedItem = 19200;
                ((RadioButton)form.Controls.Find("rbCRLF", true).Single()).Checked = true;
                ((privaNix.cylatroDialogFooter)form.Controls.Find("ctrlFooter", true).Single()).getButton(privaNix.cylatroFooterType.Save).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                int result = new CQuadeDor().CYLATRO_Druckerverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

                Assert.That(result, Is.EqualTo(0));
                var waage = datei.LoadSettings();
                // The combo takes the int 19200, but the file holds the text "19200"; the verbatim
                // @"\r\n" is the four characters backslash, r, backslash, n, not a line break.
                Assert.That(new[] { waage.Baudrate, waage.Command }, Is.EqualTo(new[] { "19200", @"\r\n" }));
            }
            finally
            {
                // Removes the handler even if the form never appeared, so it cannot act in later
                // tests.
                Application.Idle -= idle;
                if (vorher == null)
                    System.IO.File.Delete(datei.FilePath);
                else
                    System.IO.File.WriteAllText(datei.FilePath, vorher);
            }
        }
    }
}
