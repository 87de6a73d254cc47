namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_bestellung_storno: eine Stornierung einer Amazon-Bestellung, die an Amazon zu senden ist.
    /// </summary>
    public partial class cylatroPf_amazon_bestellung_storno : cylatroPf_amazon_bestellung_stornoBase
    {
        public cylatroPf_amazon_bestellung_storno()
            : base("pf_amazon_bestellung_storno", "cOrderId")
        {
        }

        public string cOrderId
        {
            get { return get("cOrderId", true); }
            set { set("cOrderId", value); }
        }

        /// <summary>Der Stornogrund, wie Amazon ihn kennt.</summary>
        public int nCancelReason
        {
            get { return getInt("nCancelReason"); }
            set { set("nCancelReason", value); }
        }
    }
}
