namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tRechte: ein Recht einer Rechtegruppe; es gilt für die Benutzer der Gruppe, solange es aktiv ist.
    /// </summary>
    public class cylatroRechte : cylatroObject
    {
        public cylatroRechte()
            : base("tRechte", "kRechtBenutzerGruppe", "kRecht")
        {
        }

        public int kRechtBenutzerGruppe
        {
            get { return getInt("kRechtBenutzerGruppe"); }
            set { set("kRechtBenutzerGruppe", value); }
        }

        public int kRecht
        {
            get { return getInt("kRecht"); }
            set { set("kRecht", value); }
        }

        public int nAktiv
        {
            get { return getInt("nAktiv"); }
            set { set("nAktiv", value); }
        }
    }
}
