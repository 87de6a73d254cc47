/*
 * Maps one row of ebay_de_versandarten, keyed by kEbay_de_versandarten, to its Description and
 * ShippingServiceID; the list class splits the rows into domestic and international services by
 * the InternationalService column.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_de_versandarten.
    /// </summary>
    public partial class cylatroEbay_de_versandarten : cylatroObject
    {
        public cylatroEbay_de_versandarten()
            : base("ebay_de_versandarten", "kEbay_de_versandarten")
        {
        }

        public string Description
        {
            get { return get("Description", true); }
            set { set("Description", value); }
        }

        public string ShippingServiceID
        {
            get { return get("ShippingServiceID", true); }
            set { set("ShippingServiceID", value); }
        }
    }
}
