/*
 * Copies the standard pictures of property values into shop-specific rows and then sets a platform
 * on rows that have none. DoWork runs two SQL batches in order: the first inserts the copies and
 * advances the tpk key counter, and the second sets kShop 0 and kPlattform 1 where kPlattform is
 * NULL. The tracker is created with the object, so Progress is never null.
 */
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.cylatroVersionHandling;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    internal class EigenschaftwertbildMigration099935 : IUpdateTaskSilent
    {
        public VersionCYLATRO StartVersion => new VersionCYLATRO("0.9.9935");

        public int Sort => 0;

        public void Run()
        {

            _progress.PercentComplete = 0;
            _progress.StatusMessage = "Migration der Eigenschaftwertbilder";
            DoWork();
        }

        public IProgress Progress => _progress;

        /// <summary>
        /// Standardbilder der Eigenschaftwerte für jeden Shop übernehmen und fehlende Plattformzuordnungen auf Standard setzen
        /// </summary>
        private void DoWork()
        {
            // New keys start at the current tpk.nummer: with nummer 500, @tpk is 499 and
            // ROW_NUMBER gives 500, 501 and so on. A picture with kShop NULL or 0 and kPlattform
            // NULL or 1 is copied once per tArtikelShop row of its article as platform 2. The
            // counter then becomes the highest key plus one.
            DB.executeCommandSQL(@"
                DECLARE @tpk int;
                SET @tpk = (SELECT tpk.nummer FROM tpk WHERE tpk.cName = 'tEigenschaftWertPict') - 1;

                INSERT INTO tEigenschaftWertPict (kEigenschaftWertPict, kEigenschaftWert, kBild, nInet, kPlattform, kShop)
                SELECT @tpk + ROW_NUMBER() OVER (ORDER BY tArtikelShop.kArtikel) AS kEigenschaftWertPict , dbo.teigenschaftwert.kEigenschaftWert, StandardBild.kBild, 1 AS nInet, 2 AS kPlattform, dbo.tArtikelShop.kShop
                FROM dbo.tArtikelShop
                JOIN dbo.teigenschaft ON dbo.tArtikelShop.kArtikel = dbo.teigenschaft.kArtikel
                JOIN dbo.teigenschaftwert ON dbo.teigenschaftwert.kEigenschaft = dbo.teigenschaft.kEigenschaft
                JOIN dbo.tEigenschaftWertPict AS StandardBild ON StandardBild.kEigenschaftWert = dbo.teigenschaftwert.kEigenschaftWert AND ((StandardBild.kShop IS NULL OR StandardBild.kShop = 0) AND (StandardBild.kPlattform IS NULL OR StandardBild.kPlattform = 1));

                UPDATE tpk
                SET
                    nummer = (ISNULL((SELECT MAX(kEigenschaftWertPict) FROM tEigenschaftWertPict), 0) + 1),
                    dChanged = (SELECT CONVERT(VARCHAR(10),GETDATE(),121))
                WHERE cName = 'tEigenschaftWertPict';
            ");

            // Runs after the insert, so rows with a NULL kPlattform are still copied as standard
            // pictures before they are changed here.
            DB.executeCommandSQL(
                "UPDATE dbo.tEigenschaftWertPict SET dbo.tEigenschaftWertPict.kShop = 0, dbo.tEigenschaftWertPict.kPlattform = 1 WHERE dbo.tEigenschaftWertPict.kPlattform IS NULL;");
        }

        private readonly TaltaTorress _progress = new TaltaTorress();

    }
}
