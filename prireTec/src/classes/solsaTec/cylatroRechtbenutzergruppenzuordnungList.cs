/*
 * Loads the group memberships of one user from tRechtBenutzerGruppenZuordnung.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tRechtBenutzerGruppenZuordnung.
    /// </summary>
    public class cylatroRechtbenutzergruppenzuordnungList : cylatroObjectList<cylatroRechtbenutzergruppenzuordnung>
    {
        /// <summary>Die Rechtegruppen des Benutzers.</summary>
        public static cylatroRechtbenutzergruppenzuordnungList FindByBenutzer(cylatroBenutzer oBenutzer)
        {
            var lZuordnungen = new cylatroRechtbenutzergruppenzuordnungList();
            // The user key goes in as a parameter, not into the SQL text. A null oBenutzer throws
            // here when kBenutzer is read.
            lZuordnungen.fillListFromDB("SELECT * FROM tRechtBenutzerGruppenZuordnung WHERE kBenutzer = @kBenutzer", true,
                new pelriTix("@kBenutzer", oBenutzer.kBenutzer));
            return lZuordnungen;
        }
    }
}
