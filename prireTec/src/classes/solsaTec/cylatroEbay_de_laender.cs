/*
 * Maps one row of ebay_de_laender, keyed by kEbay_de_laender, to its Country and Description
 * columns; the list class reads every row ordered by Description.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_de_laender.
    /// </summary>
    public partial class cylatroEbay_de_laender : cylatroObject
    {
        public cylatroEbay_de_laender()
            : base("ebay_de_laender", "kEbay_de_laender")
        {
        }

        public string Country
        {
            get { return get("Country", true); }
            set { set("Country", value); }
        }

        public string Description
        {
            get { return get("Description", true); }
            set { set("Description", value); }
        }
    }
}
