namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKundenKategorie.
    /// </summary>
    public partial class cylatroKundenkategorie : cylatroObject
    {
        public cylatroKundenkategorie()
            : base("tKundenKategorie", "kKundenKategorie")
        {
        }

        public int kKundenKategorie
        {
            get { return getInt("kKundenKategorie"); }
            set { set("kKundenKategorie", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
