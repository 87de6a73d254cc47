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

        /// <summary>Lädt den Benutzer mit dem Schlüssel.</summary>
        public cylatroBenutzer(int kBenutzer)
            : this()
        {
            fillFromDB(kBenutzer);
        }

        public string cPasswort
        {
            get { return get("cPasswort", true); }
            set { set("cPasswort", value); }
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
