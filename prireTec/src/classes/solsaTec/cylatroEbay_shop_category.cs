namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_shop_category: eine Kategorie des eBay-Shops eines eBay-Kontos.
    /// </summary>
    public class cylatroEbay_shop_category : cylatroObject
    {
        public cylatroEbay_shop_category()
            : base("ebay_shop_category", "kShopCategory")
        {
        }

        public int kEbayUser
        {
            get { return getInt("kEbayUser"); }
            set { set("kEbayUser", value); }
        }

        public int kStore
        {
            get { return getInt("kStore"); }
            set { set("kStore", value); }
        }

        public long CategoryID
        {
            get { return getInt64("CategoryID"); }
            set { set("CategoryID", value); }
        }

        /// <summary>Die CategoryID der übergeordneten Kategorie, 0 für eine oberste.</summary>
        public long ParentCategory
        {
            get { return getInt64("ParentCategory"); }
            set { set("ParentCategory", value); }
        }

        public string Name
        {
            get { return get("Name", true); }
            set { set("Name", value); }
        }

        /// <summary>Die Reihenfolge unter den Kategorien derselben übergeordneten.</summary>
        public int nOrder
        {
            get { return getInt("nOrder"); }
            set { set("nOrder", value); }
        }
    }
}
