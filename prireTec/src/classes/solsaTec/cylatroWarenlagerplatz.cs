namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLagerPlatz.
    /// </summary>
    public partial class cylatroWarenlagerplatz : cylatroObject
    {
        public cylatroWarenlagerplatz()
            : base("tWarenLagerPlatz", "kWarenLagerPlatz")
        {
        }

        /// <summary>Lädt den Lagerplatz mit dem Schlüssel.</summary>
        public cylatroWarenlagerplatz(int kWarenLagerPlatz)
            : this()
        {
            fillFromDB(kWarenLagerPlatz);
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kWarenLagerPlatz
        {
            get { return getInt("kWarenLagerPlatz"); }
            set { set("kWarenLagerPlatz", value); }
        }
    }
}
