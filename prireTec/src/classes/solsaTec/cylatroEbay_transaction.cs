namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_transaction.
    /// </summary>
    public partial class cylatroEbay_transaction : cylatroObject
    {
        public cylatroEbay_transaction()
            : base("ebay_transaction", "kTransaction")
        {
        }

        public string ItemID
        {
            get { return get("ItemID", true); }
            set { set("ItemID", value); }
        }

        public string TransactionID
        {
            get { return get("TransactionID", true); }
            set { set("TransactionID", value); }
        }

        public int kBuyer
        {
            get { return getInt("kBuyer"); }
            set { set("kBuyer", value); }
        }

        /// <summary>Größer 0, wenn das Angebot ein fremdes ist (ebay_alienitem).</summary>
        public int kAlien
        {
            get { return getInt("kAlien"); }
            set { set("kAlien", value); }
        }
    }
}
