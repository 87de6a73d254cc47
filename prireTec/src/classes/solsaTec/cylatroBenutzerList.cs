using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBenutzer.
    /// </summary>
    public class cylatroBenutzerList : cylatroObjectList<cylatroBenutzer>
    {
        /// <summary>Lädt die Benutzer, die das MDE-Recht haben.</summary>
        public void fillWithMobileAppBenutzer()
        {
            fillListFromDB("SELECT b.* FROM tBenutzer b WHERE EXISTS (SELECT 1 FROM tBenutzerRecht r WHERE r.kBenutzer = b.kBenutzer AND r.kRecht = @kMDE)", true,
                new pelriTix("@kMDE", (int)BenutzerRecht.rcMDE));
        }
    }
}
