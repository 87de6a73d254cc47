/*
 * Copies the image links of attributes and attribute values into the platform tables and then
 * removes the old tables. Run sets the progress text and calls DoWork, which issues four SQL
 * commands in order: two INSERT ... SELECT copies, then two DROP TABLE statements.
 */
using prireTec;
using prireTec.cylatroVersionHandling;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    /// <summary>
    /// Klasse zum Migrieren der alten Merkmalbildtabellen. Die bisherigen Informationen aus tMerkmalBild 
    /// und tMerkmalWertBild werden in die neuen Tabellen überführt.
    /// </summary>
    internal class MerkmalbildMigration099930 : IUpdateTaskSilent
    {
        /// <summary>
        /// Created with the instance, so Progress can be read before Run.
        /// </summary>
        private readonly TaltaTorress _progress = new TaltaTorress();

        public VersionCYLATRO StartVersion
        {
            get { return new VersionCYLATRO("0.9.9930"); }
        }

        public int Sort
        {
            get { return 0; }
        }

        /// <summary>
        /// Only the start state is set; the percentage is not advanced after DoWork.
        /// </summary>
        public void Run()
        {
            _progress.PercentComplete = 0;
            _progress.StatusMessage = "Migration der Merkmalbilder";

            DoWork();
        }


        public IProgress Progress
        {
            get
            {
                return _progress;
            }
        }

        private void DoWork()
        { 
            // überführe bestehende Einträge aus tMerkmalbild und tMerkmalWertBild in die Plattformtabellen.
            DB.executeCommandSQL(@"INSERT INTO dbo.tMerkmalBildPlattform (kMerkmal, kBild, kPlattform, kShop, nInet)
								   SELECT dbo.tMerkmalBild.kMerkmal, dbo.tMerkmalBild.kBild, 1, 0, 0
								   FROM dbo.tMerkmalBild;");

            // Every copied row gets the same fixed values as the first copy: kPlattform 1, kShop
            // 0, nInet 0.
            DB.executeCommandSQL(@"INSERT INTO dbo.tMerkmalwertBildPlattform (kMerkmalwert, kBild, kPlattform, kShop, nInet)
								   SELECT dbo.tMerkmalWertBild.kMerkmalWert, dbo.tMerkmalWertBild.kBild, 1, 0, 0
								   FROM dbo.tMerkmalWertBild;");

            // The drops come last because both INSERT statements read from these tables.
            DB.executeCommandSQL("DROP TABLE dbo.tMerkmalBild;");
            DB.executeCommandSQL("DROP TABLE dbo.tMerkmalWertBild;");

        }
    }
}
