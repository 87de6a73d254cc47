namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFulfillmentAuftrag: ein Fulfillment-Auftrag zu einem Lieferschein.
    /// </summary>
    public class cylatroFulfillmentauftrag : cylatroObject
    {
        public cylatroFulfillmentauftrag()
            : base("tFulfillmentAuftrag", "kFulfillmentAuftrag")
        {
        }

        public int kFulfillmentAuftrag
        {
            get { return getInt("kFulfillmentAuftrag"); }
            set { set("kFulfillmentAuftrag", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public int kLieferschein
        {
            get { return getInt("kLieferschein"); }
            set { set("kLieferschein", value); }
        }

        public cylatroLieferschein Lieferschein => new cylatroLieferschein(kLieferschein);
    }
}
