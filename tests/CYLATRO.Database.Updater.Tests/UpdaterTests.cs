/*
 * Tests the updater's error log, its backup decisions and its notice dialog. The fixture points
 * the desktop, where logs and notices go, at a temporary folder of its own through
 * XDG_DESKTOP_DIR, and removes it afterwards. The notice test swaps a static connection factory
 * for substitutes, sets up the current connection, stores a notice with an attached file and then
 * opens the dialog on it. Every test puts back or deletes what it changed in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using CYLATRO.Database.Update.Abstraction.Models;
using CYLATRO.Database.Updater.Forms;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace CYLATRO.Database.Updater.Tests
{
    [TestFixture]
    public class UpdaterTests
    {
        private string _desktop;

        /// <summary>The error logs and notices go to the desktop: a folder of this run's own, as runs side by side share the user's.</summary>
        [OneTimeSetUp]
        public void Desktop()
        {
            // A new GUID per run keeps parallel runs out of each other's folders.
            _desktop = Path.Combine(Path.GetTempPath(), "u21-desktop-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_desktop);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _desktop);
            // Stops the fixture if the platform ignores the variable, before anything is written
            // to the real desktop.
            Assert.That(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Is.EqualTo(_desktop));
        }

        [OneTimeTearDown]
        public void DesktopEntfernen()
        {
            // Clearing the variable returns later fixtures to the user's desktop before the folder
            // is deleted.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
            if (Directory.Exists(_desktop))
            {
                Directory.Delete(_desktop, true);
            }
        }

        [Test]
        public void Log_WritesOneFilePerMandant_WithEachErrorAndItsInnerException()
        {
            var logger = ErrorLogger.GetErrorLogger();
            var info = new UpdateInfo { Mandant = "eazybusiness" };
            info.Exceptions.Add(new Exception("Skript 1 fehlgeschlagen"));
            info.Exceptions.Add(new Exception("Sperre", new InvalidOperationException("belegt")));
            try
            {
                logger.Log(new[] { info });

                // One file per Mandant, named after it with a suffix; two errors still give a
                // single file.
                var files = Directory.GetFiles(logger.LogPath, "eazybusiness_*.log");
                Assert.That(files, Has.Length.EqualTo(1));
                var text = File.ReadAllText(files[0]);
                // Each exception's message is followed by a blank line; the second entry also
                // carries its inner exception.
                Assert.That(text, Does.StartWith("Skript 1 fehlgeschlagen" + Environment.NewLine + Environment.NewLine + "Sperre" + Environment.NewLine));
                Assert.That(text, Does.Contain("System.InvalidOperationException: belegt"));
            }
            finally
            {
                // Deletes the log folder even when an assertion fails.
                Directory.Delete(logger.LogPath, true);
            }
        }

        [Test]
        public void BackupDecision_SkipsOnlyTheCustomerBackup_AndReservesATenthMore()
        {
            // Only the customer backup is skipped; the working copy is still made.
            Assert.That(BackupDecision.ShouldSkipBackup(BackupPurpose.Kundensicherung, true), Is.True);
            Assert.That(BackupDecision.ShouldSkipBackup(BackupPurpose.Arbeitskopie, true), Is.False);
            // A working copy of 1,000,000 needs 1,000,000 × 1.1 = 1,100,000; a skipped backup
            // needs 0.
            Assert.That(BackupDecision.RequiredBackupSpace(1000000, BackupPurpose.Arbeitskopie, true), Is.EqualTo(1100000));
            Assert.That(BackupDecision.RequiredBackupSpace(1000000, BackupPurpose.Kundensicherung, true), Is.EqualTo(0));
        }

        [Test]
        public void UpdateMeldungen_ListsWhatTheMeldungsFrameworkStored_AndMarksTheChosenNoticeRead()
        {
            // The old factory is kept so the finally block can put it back.
            var factory = DB.DatabaseConnectionFactory;
            DB.DatabaseConnectionFactory = _ => Substitute.For<IDatabaseConnection>();
            var stand = new melveFen.Tests.Verbindungsstand();
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=srv;Initial Catalog=eazybusiness"));
            var meldungsFramework = new MeldungsFramework("eazybusiness");
            // The text holds the entity &amp;, which the dialog must show decoded as a plain
            // ampersand.
            meldungsFramework.SetMessageWithStandardHtmlTemplate("Amazon", "Angebote", "Die Preise wurden &amp; korrigiert.");
            // The writer is closed before the dialog opens, so the file holds all of its content
            // when read.
            using (var stream = new StreamWriter(meldungsFramework.GetStorageStream("Angebote.csv", "Amazon")))
            {
                stream.Write("SKU;Preis");
            }

            try
            {
                var meldung = meldungsFramework.MandantUpdateMeldung;
                // Only opening the dialog stands between the stored notice and the assertions that
                // it is read and its row is light green.
                using (var dialog = new UpdateMeldungen { DataSource = new UpdateMeldungDataSource(new[] { meldung }) })
                {
                    var datei = meldung.UpdateMeldung.FilePaths[0];
                    Assert.That(File.ReadAllText(datei), Is.EqualTo("SKU;Preis"));
                    Assert.That(dialog.Liste.Items.Count, Is.EqualTo(1));
                    Assert.That(dialog.Liste.Items[0].SubItems[0].Text, Is.EqualTo("eazybusiness"));
                    Assert.That(dialog.Liste.Items[0].SubItems[1].Text, Is.EqualTo("Amazon"));
                    Assert.That(dialog.MeldungText, Does.Contain("Angebote").And.Contain("Die Preise wurden & korrigiert.").And.Contain(datei));
                    Assert.That(meldung.UpdateMeldung.HasBeenRead, Is.True);
                    Assert.That(dialog.Liste.Items[0].BackColor, Is.EqualTo(Color.LightGreen));
                }
            }
            finally
            {
                DB.DatabaseConnectionFactory = factory;
                // Deletes the folder two levels above the stored file, which takes the notice's
                // stored files with it.
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(meldungsFramework.MandantUpdateMeldung.UpdateMeldung.FilePaths[0])), true);
                stand.Zuruecksetzen();
            }
        }
    }
}
