namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKunde.
    /// </summary>
    public partial class cylatroKunde : cylatroObject
    {
        public cylatroKunde()
            : base("tKunde", "kKunde")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cVorname
        {
            get { return get("cVorname", true); }
            set { set("cVorname", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroKunde(long kKunde)
            : this()
        {
            fillFromDB((int)kKunde);
        }
    }
}
