namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLHM.
    /// </summary>
    public partial class cylatroLhm : cylatroObject
    {
        public cylatroLhm()
            : base("tLHM", "kLHM")
        {
        }

        /// <summary>Der Benutzer, der die Box gerade bearbeitet (0: keiner).</summary>
        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cLHMId
        {
            get { return get("cLHMId", true); }
            set { set("cLHMId", value); }
        }

        public int kLHM
        {
            get { return getInt("kLHM"); }
            set { set("kLHM", value); }
        }
    

        public int kWarenLagerPlatz
        {
            get { return getInt("kWarenLagerPlatz"); }
            set { set("kWarenLagerPlatz", value); }
        }
    }
}
