namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tShopKundenGruppe: eine Kundengruppe der Wawi in einem Shop, und ob sie dort die Standardgruppe ist.
    /// </summary>
    public class drameTorkundengruppe : cylatroObject
    {
        public drameTorkundengruppe()
            : base("tShopKundenGruppe", "kKundenGruppe", "kWebShop")
        {
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }

        public int kWebShop
        {
            get { return getInt("kWebShop"); }
            set { set("kWebShop", value); }
        }

        public bool IstStandard
        {
            get { return getInt("nStandard") != 0; }
            set { set("nStandard", value ? 1 : 0); }
        }
    }
}
