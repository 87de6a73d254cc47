namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKategorieShop: die Kategorie gehört zum Shop.
    /// </summary>
    public class cylatroKategorieshop : cylatroObject
    {
        public cylatroKategorieshop()
            : base("tKategorieShop", "kKategorie", "kShop")
        {
        }

        public int kKategorie
        {
            get { return getInt("kKategorie"); }
            set { set("kKategorie", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        /// <summary>"Y", wenn die Kategorie in den Shop übertragen wird.</summary>
        public string cInet
        {
            get { return get("cInet", true); }
            set { set("cInet", value); }
        }

        /// <summary>"Y", wenn die Kategorie im Shop gelöscht werden soll.</summary>
        public string cDelInet
        {
            get { return get("cDelInet", true); }
            set { set("cDelInet", value); }
        }

        /// <summary>Ob die Kategorie in den Shop übertragen wird (<see cref="cInet"/> "Y").</summary>
        public bool Upload
        {
            get { return cInet == "Y"; }
            set { cInet = value ? "Y" : "N"; }
        }
    }
}
