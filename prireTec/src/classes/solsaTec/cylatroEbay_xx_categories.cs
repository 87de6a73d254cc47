/*
 * Maps one ebay_xx_categories row to typed properties. Lookups identify a category by CategoryId
 * together with SiteID, while the base key is kCategory. CategoryParentId points upward and is
 * followed by GetPathParentCategoriesAscOrEmpty and by the path query in the list class.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_xx_categories: eine Kategorie eines eBay-Marktplatzes (SiteID).
    /// </summary>
    public partial class cylatroEbay_xx_categories : cylatroObject
    {
        public cylatroEbay_xx_categories()
            : base("ebay_xx_categories", "kCategory")
        {
        }

        public int CategoryId
        {
            get { return getInt("CategoryId"); }
            set { set("CategoryId", value); }
        }

        /// <summary>
        /// The ascending walk treats a parent equal to the category itself, or 0, as the top.
        /// </summary>
        public int CategoryParentId
        {
            get { return getInt("CategoryParentId"); }
            set { set("CategoryParentId", value); }
        }

        public string CategoryName
        {
            get { return get("CategoryName", true); }
            set { set("CategoryName", value); }
        }

        public int CategoryLevel
        {
            get { return getInt("CategoryLevel"); }
            set { set("CategoryLevel", value); }
        }

        public int SiteID
        {
            get { return getInt("SiteID"); }
            set { set("SiteID", value); }
        }
    }
}
