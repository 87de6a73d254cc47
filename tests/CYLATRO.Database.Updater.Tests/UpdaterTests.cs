using System;
using System.IO;
using CYLATRO.Database.Update.Abstraction.Models;
using NUnit.Framework;

namespace CYLATRO.Database.Updater.Tests
{
    [TestFixture]
    public class UpdaterTests
    {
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

                var files = Directory.GetFiles(logger.LogPath, "eazybusiness_*.log");
                Assert.That(files, Has.Length.EqualTo(1));
                var text = File.ReadAllText(files[0]);
                Assert.That(text, Does.StartWith("Skript 1 fehlgeschlagen" + Environment.NewLine + Environment.NewLine + "Sperre" + Environment.NewLine));
                Assert.That(text, Does.Contain("System.InvalidOperationException: belegt"));
            }
            finally
            {
                Directory.Delete(logger.LogPath, true);
            }
        }

        [Test]
        public void BackupDecision_SkipsOnlyTheCustomerBackup_AndReservesATenthMore()
        {
            Assert.That(BackupDecision.ShouldSkipBackup(BackupPurpose.Kundensicherung, true), Is.True);
            Assert.That(BackupDecision.ShouldSkipBackup(BackupPurpose.Arbeitskopie, true), Is.False);
            Assert.That(BackupDecision.RequiredBackupSpace(1000000, BackupPurpose.Arbeitskopie, true), Is.EqualTo(1100000));
            Assert.That(BackupDecision.RequiredBackupSpace(1000000, BackupPurpose.Kundensicherung, true), Is.EqualTo(0));
        }
    }
}
