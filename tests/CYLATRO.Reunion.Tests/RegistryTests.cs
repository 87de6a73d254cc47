/*
 * Checks two registry helpers against real keys: reading the install directory from an uninstall
 * entry, and reading a string value under a sub-key with a fallback default. The teardown deletes
 * both keys after every test. Each test therefore starts with neither key present, and the first
 * assertion of the install test depends on that.
 */
using System;
using System.IO;
using CYLATRO.Reunion.Extension;
using Microsoft.Win32;
using NUnit.Framework;

namespace CYLATRO.Reunion.Tests
{
    // Mono keeps its registry in files: the test writes its values into the machine's mono registry under a key of its own,
    // and the install folder entry under the product's uninstall key, removing both afterwards.
    [TestFixture]
    public class RegistryTests
    {
        private const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\CYLATRO-Wawi_is1";
        private const string TestKey = @"Software\CYLATRO.Reunion.Tests";

        [TearDown]
        public void RemoveKeys()
        {
            // Passing false keeps DeleteSubKeyTree from throwing when the key does not exist, so
            // teardown also succeeds after a test that never created it.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(TestKey, false);
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(UninstallKey, false);
        }

        [Test]
        public void InstallDirectoryIsReadFromTheUninstallEntry()
        {
            Assert.That(Environment.GetInstallDirectory(), Is.Null);

            string folder = Path.Combine(Path.GetTempPath(), "Wawi");
            using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(UninstallKey))
            {
                key.SetValue("InstallLocation", folder);
            }

            // The expected value is the full-path form of the stored folder, so the comparison
            // holds even if the temp path is not already a normalized full path.
            Assert.That(Environment.GetInstallDirectory(), Is.EqualTo(Path.GetFullPath(folder)));
        }

        [Test]
        public void SubValueFallsBackToTheDefaultWhenMissingOrOfAnotherType()
        {
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(TestKey))
            {
                key.SetValue("Name", "Lager 1");
                key.SetValue("Count", 5);
            }
            RegistryKey hive = Registry.GetRegistryHive(RegistryHive.CurrentUser);

            Assert.That(hive.GetSubValue(TestKey, "Name", "leer"), Is.EqualTo("Lager 1"));
            // Count was stored as an integer, so asking for it with a string default returns the
            // default rather than a converted value.
            Assert.That(hive.GetSubValue(TestKey, "Count", "leer"), Is.EqualTo("leer"));
            Assert.That(hive.GetSubValue(TestKey + @"\Fehlt", "Name", "leer"), Is.EqualTo("leer"));
        }
    }
}
