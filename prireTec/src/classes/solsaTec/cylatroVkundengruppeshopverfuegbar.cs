namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Kundengruppe (tKundenGruppe), wie ein Onlineshop sie anbietet (tShopKundenGruppe, kWebShop): die Kundengruppen,
    /// die in dem Shop verfügbar sind.
    /// </summary>
    public class cylatroVkundengruppeshopverfuegbar : cylatroObject
    {
        public cylatroVkundengruppeshopverfuegbar()
            : base("tShopKundenGruppe", "kWebShop", "kKundenGruppe")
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

        /// <summary>Der Name der Kundengruppe.</summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
