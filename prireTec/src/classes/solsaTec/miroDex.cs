namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_user.
    /// </summary>
    public partial class miroDex : cylatroObject
    {
        public miroDex()
            : base("pf_user", "kUser")
        {
        }

        /// <summary>Lädt das Konto mit dem Schlüssel.</summary>
        public miroDex(int kUser)
            : this()
        {
            fillFromDB(kUser);
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }

        public int nAktiv
        {
            get { return getInt("nAktiv"); }
            set { set("nAktiv", value); }
        }

        public int nEU
        {
            get { return getInt("nEU"); }
            set { set("nEU", value); }
        }

        public int nPlattform
        {
            get { return getInt("nPlattform"); }
            set { set("nPlattform", value); }
        }
    }
}
