/*
 * Maps one ebay_userprofile row, a seller profile of an eBay account, to typed properties. Each
 * property is read and written by column name through the base helpers. kEbayUser links the
 * profile to its account.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_userprofile: ein Verkäuferprofil (Zahlungs-, Rücknahme- oder Versandrichtlinie) eines eBay-Kontos.
    /// </summary>
    public partial class cylatroEbay_userprofile : cylatroObject
    {
        public cylatroEbay_userprofile()
            : base("ebay_userprofile", "kEbayUserProfile")
        {
        }

        public int kEbayUser
        {
            get { return getInt("kEbayUser"); }
            set { set("kEbayUser", value); }
        }

        public string ProfileID
        {
            get { return get("ProfileID", true); }
            set { set("ProfileID", value); }
        }

        public string ProfileName
        {
            get { return get("ProfileName", true); }
            set { set("ProfileName", value); }
        }

        /// <summary>PAYMENT, RETURN_POLICY oder SHIPPING.</summary>
        public string ProfileType
        {
            // Stored as free text. Nothing here checks that the value is one of the three listed
            // above.
            get { return get("ProfileType", true); }
            set { set("ProfileType", value); }
        }

    }
}
