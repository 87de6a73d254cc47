namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBenutzer.
    /// </summary>
    public partial class cylatroBenutzer : cylatroObject
    {
        public cylatroBenutzer()
            : base("tBenutzer", "kBenutzer")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }
    }
}
