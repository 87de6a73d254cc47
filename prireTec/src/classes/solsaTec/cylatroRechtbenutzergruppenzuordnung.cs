/*
 * Maps one tRechtBenutzerGruppenZuordnung row, which links a user to a right group.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tRechtBenutzerGruppenZuordnung: ein Benutzer in einer Rechtegruppe.
    /// </summary>
    public class cylatroRechtbenutzergruppenzuordnung : cylatroObject
    {
        /// <summary>
        /// Both columns are passed as the key, so a row is identified by the pair kBenutzer and
        /// kRechtBenutzerGruppe together.
        /// </summary>
        public cylatroRechtbenutzergruppenzuordnung()
            : base("tRechtBenutzerGruppenZuordnung", "kBenutzer", "kRechtBenutzerGruppe")
        {
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public int kRechtBenutzerGruppe
        {
            get { return getInt("kRechtBenutzerGruppe"); }
            set { set("kRechtBenutzerGruppe", value); }
        }
    }
}
