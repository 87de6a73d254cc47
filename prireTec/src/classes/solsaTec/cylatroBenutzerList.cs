/*
 * Each static finder builds a new list and fills it through fillListFromDB with a parameterized
 * query on tBenutzer. fillWithMobileAppBenutzer instead fills the list it is called on. The MDE
 * query keeps users who belong to a group whose active rights row grants BenutzerRecht.rcMDE
 * itself. Unlike AktiveMdeRechte, it does not walk child rights.
 */
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBenutzer.
    /// </summary>
    public class cylatroBenutzerList : cylatroObjectList<cylatroBenutzer>
    {
        /// <summary>Der Benutzer mit dem Schlüssel (keiner oder einer).</summary>
        public static cylatroBenutzerList FindByBenutzer(int kBenutzer)
        {
            var lBenutzer = new cylatroBenutzerList();
            // kBenutzer is the key, so the list holds at most one row. An unknown key gives an
            // empty list, not null.
            lBenutzer.fillListFromDB("SELECT * FROM tBenutzer WHERE kBenutzer = @kBenutzer", true, new pelriTix("@kBenutzer", kBenutzer));
            return lBenutzer;
        }

        /// <summary>Alle Benutzer.</summary>
        public static cylatroBenutzerList FindAll()
        {
            var lBenutzer = new cylatroBenutzerList();
            lBenutzer.fillListFromDB("SELECT * FROM tBenutzer", true);
            return lBenutzer;
        }

        /// <summary>Die Benutzer, die das Datentresor-Fach <paramref name="nSlotId"/> öffnen können.</summary>
        public static cylatroBenutzerList FindByByCryptoslotId(int nSlotId)
        {
            var lBenutzer = new cylatroBenutzerList();
            // EXISTS returns each user once even if they have several tCryptoSlot rows for the
            // slot; a JOIN would repeat them.
            lBenutzer.fillListFromDB("SELECT b.* FROM tBenutzer b WHERE EXISTS (SELECT 1 FROM dbo.tCryptoSlot s WHERE s.kBenutzer = b.kBenutzer AND s.nSlotId = @nSlotId)", true,
                new pelriTix("@nSlotId", nSlotId));
            return lBenutzer;
        }

        /// <summary>Lädt die Benutzer, die das MDE-Recht haben.</summary>
        public void fillWithMobileAppBenutzer()
        {
            fillListFromDB("SELECT b.* FROM tBenutzer b WHERE EXISTS (SELECT 1 FROM tRechte r JOIN tRechtBenutzerGruppenZuordnung z " +
                "ON z.kRechtBenutzerGruppe = r.kRechtBenutzerGruppe WHERE z.kBenutzer = b.kBenutzer AND r.kRecht = @kMDE AND r.nAktiv = 1)", true,
                new pelriTix("@kMDE", (int)BenutzerRecht.rcMDE));
        }
    }
}
