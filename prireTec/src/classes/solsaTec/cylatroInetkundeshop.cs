namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tInetKundeShop: der Kunde eines Shops (kInetKunde) mit dem Kunden der Wawi, der er ist, seiner Kundennummer im Shop und seiner Kundengruppe.
    /// </summary>
    public class cylatroInetkundeshop : cylatroObject
    {
        public cylatroInetkundeshop()
            : base("tInetKundeShop", "kInetKunde", "kShop")
        {
        }

        public int kInetKunde
        {
            get { return getInt("kInetKunde"); }
            set { set("kInetKunde", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public string cShopKundenNr
        {
            get { return get("cShopKundenNr", true); }
            set { set("cShopKundenNr", value); }
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }

        public string dKundeSeit
        {
            get { return get("dKundeSeit", true); }
            set { set("dKundeSeit", value); }
        }

        /// <summary>Ob der Kunde im Shop ein Kundenkonto hat (nRegistriert).</summary>
        public bool IstRegistriert
        {
            get { return getInt("nRegistriert") == 1; }
            set { set("nRegistriert", value ? 1 : 0); }
        }

        /// <summary>Der Unter-Shop (die Kasse eines POS-Shops), in dem der Kunde angelegt wurde.</summary>
        public int kSubShop
        {
            get { return getInt("kSubShop"); }
            set { set("kSubShop", value); }
        }
    }
}
