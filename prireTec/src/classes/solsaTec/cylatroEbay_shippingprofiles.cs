/*
 * Maps one row of ebay_shippingprofiles, keyed by kEbay_shippingprofiles, to typed properties that
 * read and write the columns of the same name through the base class.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_shippingprofiles.
    /// </summary>
    public partial class cylatroEbay_shippingprofiles : cylatroObject
    {
        public cylatroEbay_shippingprofiles()
            : base("ebay_shippingprofiles", "kEbay_shippingprofiles")
        {
        }

        /// <summary>
        /// Ties the profile to an eBay account; the list class filters on this column.
        /// </summary>
        public int kEbayUser
        {
            get { return getInt("kEbayUser"); }
            set { set("kEbayUser", value); }
        }

        public string DiscountProfileID
        {
            get { return get("DiscountProfileID", true); }
            set { set("DiscountProfileID", value); }
        }

        public string DiscountProfileName
        {
            get { return get("DiscountProfileName", true); }
            set { set("DiscountProfileName", value); }
        }
    }
}
