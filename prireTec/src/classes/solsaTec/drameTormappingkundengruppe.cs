namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tShopMappingKundengruppe: welche Kundengruppe der Wawi eine Kundengruppe des Shops ist
    /// (cPKShop: die ID, unter der der Shop sie führt).
    /// </summary>
    public class drameTormappingkundengruppe : cylatroObject
    {
        public drameTormappingkundengruppe()
            : base("tShopMappingKundengruppe", "kShop", "kKundengruppe")
        {
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        public int kKundengruppe
        {
            get { return getInt("kKundengruppe"); }
            set { set("kKundengruppe", value); }
        }

        /// <summary>Die ID der Kundengruppe im Shop.</summary>
        public string cPKShop
        {
            get { return get("cPKShop", true); }
            set { set("cPKShop", value); }
        }
    }
}
