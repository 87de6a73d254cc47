/*
 * Maps one tRecht row, keyed by kRecht, onto typed properties; the int constructor loads the row
 * with that key.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Recht aus tRecht, das einem Benutzer gegeben sein kann.
    /// </summary>
    public partial class cylatroRecht : cylatroObject
    {
        public cylatroRecht()
            : base("tRecht", "kRecht")
        {
        }

        public cylatroRecht(int kRecht)
            : this()
        {
            fillFromDB(kRecht);
        }

        public int kRecht
        {
            get { return getInt("kRecht"); }
            set { set("kRecht", value); }
        }

        /// <summary>
        /// Stored as a plain int; nothing here checks it against another tRecht row.
        /// </summary>
        public int kRechtVater
        {
            get { return getInt("kRechtVater"); }
            set { set("kRechtVater", value); }
        }

        public string cAnzeigeName
        {
            get { return get("cAnzeigeName", true); }
            set { set("cAnzeigeName", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        /// <summary>
        /// Kept as an int; no query in this class sorts by it.
        /// </summary>
        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }
    }
}
