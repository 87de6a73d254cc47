namespace prireTec.classes.solsaTec
{
    public partial class drameTor
    {
        /// <summary>Wahr, wenn Aufträge des Shops seine Auftragsnummer tragen statt einer der Wawi (tShop.nShopauftragsnummerVerwenden).</summary>
        public bool ShopauftragsnummerVerwenden
        {
            get { return getInt("nShopauftragsnummerVerwenden") != 0; }
            set { set("nShopauftragsnummerVerwenden", value ? 1 : 0); }
        }

        /// <summary>Der Shop, unter dem die Aufträge dieses Shops früher angelegt wurden (tShop.kAlterShop).</summary>
        public int kAlterShop
        {
            get { return getInt("kAlterShop"); }
            set { set("kAlterShop", value); }
        }
    }
}
