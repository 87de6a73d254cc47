/*
 * Maps one tRechtBenutzerGruppe row, keyed by kRechtBenutzerGruppe. Rights reach users through
 * tRechte rows and tRechtBenutzerGruppenZuordnung rows that carry this key.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tRechtBenutzerGruppe: eine Rechtegruppe, deren Benutzer ihre aktiven Rechte haben.
    /// </summary>
    public class cylatroRechtbenutzergruppe : cylatroObject
    {
        public cylatroRechtbenutzergruppe()
            : base("tRechtBenutzerGruppe", "kRechtBenutzerGruppe")
        {
        }

        /// <summary>
        /// This is the key named to the base constructor, read and written as an int like the other
        /// columns.
        /// </summary>
        public int kRechtBenutzerGruppe
        {
            get { return getInt("kRechtBenutzerGruppe"); }
            set { set("kRechtBenutzerGruppe", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }
    }
}
