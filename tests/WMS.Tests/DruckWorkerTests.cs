using System;
using System.Collections.Generic;
using Microsoft.Win32;
using NUnit.Framework;
using WMS.Core.Hilfsklassen;

namespace WMS.Tests
{
    /// <summary>
    /// The workstation's print service (the workstation settings switch it and choose its printer and box bins): what is
    /// saved comes back with the next login to the same database.
    /// </summary>
    [TestFixture]
    public class DruckWorkerTests
    {
        [Test]
        public void speicherDruckerInRegistry_TheNextWorkerOfTheDatabaseRunsWithTheSavedSettings()
        {
            string cAlt = prireTec.DB.conString;
            // A database name of its own for each run: runs side by side share the registry.
            prireTec.DB.conString = "Data Source=localhost;Initial Catalog=Test" + Guid.NewGuid().ToString("N");
            try
            {
                var oWorker = new DruckWorker();
                Assert.That(oWorker.bisDruckWorker, Is.False);
                oWorker.bisDruckWorker = true;
                oWorker.cDruckerPfad = "Boxendrucker";
                oWorker.WarenlagerPlaetze = new List<int> { 4, 12 };
                oWorker.speicherDruckerInRegistry();

                var oNeu = new DruckWorker();

                Assert.That(oNeu.bisDruckWorker, Is.True);
                Assert.That(oNeu.cDruckerPfad, Is.EqualTo("Boxendrucker"));
                Assert.That(oNeu.WarenlagerPlaetze, Is.EqualTo(new[] { 4, 12 }));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree("Software\\example-vendor\\WMS\\" + prireTec.DB.Datenbank, false);
                prireTec.DB.conString = cAlt;
            }
        }
    }
}
