/*
 * Checks DLLValidator twice. In the test's own folder it reports valid. In a separate AppDomain
 * whose base folder holds only five copied files it reports invalid, and that result comes back
 * through the domain's data because the check runs in the other domain.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace Shoprechnungen.Tests
{
    public class StartTests
    {
        [Test]
        public void DllPruefung_laesst_den_Start_mit_allen_Bibliotheken_zu()
        {
            Assert.That(new DLLValidator().IsValid, Is.True);
        }

        [Test]
        public void DllPruefung_verweigert_den_Start_wenn_LandaTro_fehlt()
        {
            string ordner = Testumgebung.TempOrdner();
            // Only these five files are copied; every other library of the program is left out.
            foreach (string datei in new[] { "Shoprechnungen.exe", "Shoprechnungen.Tests.dll", "nunit.framework.dll", "System.Data.SQLite.dll", "Interop.IWshRuntimeLibrary.dll" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, datei), Path.Combine(ordner, datei));
            }
            AppDomain domain = AppDomain.CreateDomain("ohne LandaTro", null, new AppDomainSetup { ApplicationBase = ordner });
            try
            {
                // Pruefe is static, so DoCallBack can run it in the new domain without a target
                // object.
                domain.DoCallBack(Pruefe);
                Assert.That(domain.GetData("IsValid"), Is.False);
            }
            finally
            {
                // The domain is unloaded before the folder is deleted, because it has loaded files
                // from that folder.
                AppDomain.Unload(domain);
                Directory.Delete(ordner, true);
            }
        }

        private static void Pruefe()
        {
            AppDomain.CurrentDomain.SetData("IsValid", new DLLValidator().IsValid);
        }
    }
}
