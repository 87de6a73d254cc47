/*
 * Maps the address and contact columns of one ebay_buyer row onto string properties. The key
 * kBuyer, UserID and the binding to table ebay_buyer come from cylatroEbay_buyerBase, and the
 * order-import part of this partial class adds further columns. The unprefixed columns hold the
 * buyer's own address and the SA_ columns hold the shipping address. Every property reads and
 * writes the column of the same name through get and set.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_buyer: ein Käufer bei eBay.
    /// </summary>
    public partial class cylatroEbay_buyer : cylatroEbay_buyerBase
    {
        /// <summary>
        /// Takes no arguments; the implicit call to the base's parameterless constructor binds the
        /// record to table ebay_buyer with key kBuyer.
        /// </summary>
        public cylatroEbay_buyer()
        {
        }

        /// <summary>Der eBay-Benutzername des Käufers.</summary>
        public string Name
        {
            get { return get("Name", true); }
            set { set("Name", value); }
        }

        /// <summary>
        /// Street, Street1 and Street2 are three separate columns; nothing here derives one from
        /// the others, so setting Street leaves Street1 and Street2 unchanged.
        /// </summary>
        public string Street
        {
            get { return get("Street", true); }
            set { set("Street", value); }
        }

        public string Street1
        {
            get { return get("Street1", true); }
            set { set("Street1", value); }
        }

        public string Street2
        {
            get { return get("Street2", true); }
            set { set("Street2", value); }
        }

        public string PostalCode
        {
            get { return get("PostalCode", true); }
            set { set("PostalCode", value); }
        }

        public string CityName
        {
            get { return get("CityName", true); }
            set { set("CityName", value); }
        }

        public string CountryName
        {
            get { return get("CountryName", true); }
            set { set("CountryName", value); }
        }

        public string Email
        {
            get { return get("Email", true); }
            set { set("Email", value); }
        }

        public string Phone
        {
            get { return get("Phone", true); }
            set { set("Phone", value); }
        }

        /// <summary>
        /// VATStatus is kept as the stored text, with no conversion or check of its value.
        /// </summary>
        public string VATStatus
        {
            get { return get("VATStatus", true); }
            set { set("VATStatus", value); }
        }

        /// <summary>
        /// The SA_ columns repeat the address fields for the shipping address, with the same
        /// three-way street split. They are independent of the billing columns above, so copying
        /// one address to the other is up to the caller.
        /// </summary>
        public string SA_Name
        {
            get { return get("SA_Name", true); }
            set { set("SA_Name", value); }
        }

        public string SA_Street
        {
            get { return get("SA_Street", true); }
            set { set("SA_Street", value); }
        }

        public string SA_Street1
        {
            get { return get("SA_Street1", true); }
            set { set("SA_Street1", value); }
        }

        public string SA_Street2
        {
            get { return get("SA_Street2", true); }
            set { set("SA_Street2", value); }
        }

        public string SA_PostalCode
        {
            get { return get("SA_PostalCode", true); }
            set { set("SA_PostalCode", value); }
        }

        public string SA_CityName
        {
            get { return get("SA_CityName", true); }
            set { set("SA_CityName", value); }
        }

        public string SA_CountryName
        {
            get { return get("SA_CountryName", true); }
            set { set("SA_CountryName", value); }
        }

        /// <summary>
        /// FeedbackRatingStar is a string, not a number, so compare it as text.
        /// </summary>
        public string FeedbackRatingStar
        {
            get { return get("FeedbackRatingStar", true); }
            set { set("FeedbackRatingStar", value); }
        }
    }
}
