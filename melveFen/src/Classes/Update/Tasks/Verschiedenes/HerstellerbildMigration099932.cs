/*
 * Moves manufacturer pictures from tHerstellerBild into tHerstellerBildPlattform and then drops
 * the source table, setting 0 percent and a status message before the work starts.
 */
using System;
using prireTec;
using prireTec.cylatroVersionHandling;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    internal class HerstellerbildMigration099932 : IUpdateTaskSilent
    {
        public VersionCYLATRO StartVersion => new VersionCYLATRO("0.9.9932");

        public int Sort => 0;

        public void Run()
        {

            _progress.PercentComplete = 0;
            _progress.StatusMessage = "Migration der Merkmalbilder";
            DoWork();
        }

        public IProgress Progress => _progress;

        /// <summary>
        /// Daten aus tHerstellerBild -> tHerstellerBildPlattform. Tabelle tHerstellerBild löschen
        /// </summary>
        private void DoWork()
        {
            // Each source row yields one platform 1 row with kShop 0 and nInet 0, plus one
            // platform 2 row for every tShop entry that keeps its nInet; with three shops, one
            // picture becomes four rows. The DROP runs as a separate statement after the copy.
            DB.executeCommandSQL(@"INSERT INTO dbo.tHerstellerBildPlattform (kHersteller, kPlattform, kShop, kBild, nInet)
                                    SELECT dbo.tHerstellerBild.kHersteller, 1, 0, dbo.tHerstellerBild.kBild, 0
                                    FROM dbo.tHerstellerBild
                                    UNION ALL
                                    SELECT dbo.tHerstellerBild.kHersteller, 2, dbo.tShop.kShop, dbo.tHerstellerBild.kBild, dbo.tHerstellerBild.nInet
                                    FROM dbo.tHerstellerBild
                                    CROSS JOIN dbo.tShop");
            DB.executeCommandSQL("DROP TABLE dbo.tHerstellerBild;");
        }

        private readonly TaltaTorress _progress = new TaltaTorress();
    }
}
