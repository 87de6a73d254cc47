namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLand.
    /// </summary>
    public partial class cylatroLand : cylatroObject
    {
        public cylatroLand()
            : base("tLand", "cISO")
        {
        }

        /// <summary>Lädt das Land mit dem ISO-Code (leer, wenn es keins gibt).</summary>
        public cylatroLand(string cISO)
            : this()
        {
            fillFromDB((object)cISO);
        }

        public string cISO
        {
            get { return get("cISO", true); }
            set { set("cISO", value); }
        }

        /// <summary>Der dreistellige ISO-Code des Landes (DEU).</summary>
        public string cISO3
        {
            get { return get("cISO3", true); }
            set { set("cISO3", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Der Kontinent des Landes.</summary>
        public string cKontinent
        {
            get { return get("cKontinent", true); }
            set { set("cKontinent", value); }
        }

        /// <summary>1 für ein Land der Europäischen Union.</summary>
        public int nEU
        {
            get { return getInt("nEU"); }
            set { set("nEU", value); }
        }
    }
}
