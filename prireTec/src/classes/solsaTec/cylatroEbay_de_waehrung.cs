/*
 * Maps one row of ebay_de_waehrung, keyed by kEbay_de_waehrung, to its Currency code and
 * Description; the list class reads every row ordered by Description.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_de_waehrung.
    /// </summary>
    public partial class cylatroEbay_de_waehrung : cylatroObject
    {
        public cylatroEbay_de_waehrung()
            : base("ebay_de_waehrung", "kEbay_de_waehrung")
        {
        }

        public string Currency
        {
            get { return get("Currency", true); }
            set { set("Currency", value); }
        }

        public string Description
        {
            get { return get("Description", true); }
            set { set("Description", value); }
        }
    }
}
