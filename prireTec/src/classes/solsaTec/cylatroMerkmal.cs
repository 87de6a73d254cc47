namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMerkmal: ein Merkmal mit seinem Namen (cName, der Name in der Standardsprache), seiner
    /// Sortierung und ob ein Artikel mehrere seiner Werte haben kann.
    /// </summary>
    public partial class cylatroMerkmal : cylatroMerkmalBase
    {
        public cylatroMerkmal()
            : base("tMerkmal", "kMerkmal")
        {
        }

        /// <summary>Lädt das Merkmal mit dem Schlüssel.</summary>
        public cylatroMerkmal(int kMerkmal)
            : this()
        {
            fillFromDB(kMerkmal);
        }

        public int kMerkmal
        {
            get { return getInt("kMerkmal"); }
            set { set("kMerkmal", value); }
        }

        public string cName
        {
            get { return GetStringOrDefault("cName"); }
            set { set("cName", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        public int nMehrfachauswahl
        {
            get { return getInt("nMehrfachauswahl"); }
            set { set("nMehrfachauswahl", value); }
        }
    }
}
