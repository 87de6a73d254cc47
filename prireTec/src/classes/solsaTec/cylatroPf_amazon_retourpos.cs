/*
 * Maps a row of pf_amazon_retourpos, keyed by kAmazonRetourPos. The Status and GutschriftStatus
 * enums are inherited from cylatroPf_amazon_retourposBase and type the two processing columns. The
 * constructor passes the table and key through that base to cylatroObject.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_retourpos: eine Position einer Amazon-Retoure (Konto, Bestellung, SKU, Fulfillment-ID),
    /// mit Menge, Betrag je Stück und ihren Bearbeitungsständen.
    /// </summary>
    public class cylatroPf_amazon_retourpos : cylatroPf_amazon_retourposBase
    {
        public cylatroPf_amazon_retourpos()
            : base("pf_amazon_retourpos", "kAmazonRetourPos")
        {
        }

        public int kAmazonRetourPos
        {
            get { return getInt("kAmazonRetourPos"); }
            set { set("kAmazonRetourPos", value); }
        }

        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }

        public string cOrderId
        {
            get { return get("cOrderId", true); }
            set { set("cOrderId", value); }
        }

        public string cSellerSKU
        {
            get { return get("cSellerSKU", true); }
            set { set("cSellerSKU", value); }
        }

        public string cFulfillmentId
        {
            get { return get("cFulfillmentId", true); }
            set { set("cFulfillmentId", value); }
        }

        public int nMenge
        {
            get { return getInt("nMenge"); }
            set { set("nMenge", value); }
        }

        /// <summary>
        /// The amount is per piece. Nothing in this class multiplies it by nMenge.
        /// </summary>
        public double fAmountPerItem
        {
            get { return getDouble("fAmountPerItem"); }
            set { set("fAmountPerItem", value); }
        }

        public Status nStatus
        {
            // The stored int is cast to Status without a range check. A number outside 0 to 11
            // yields an unnamed enum value, not an exception.
            get { return (Status)getInt("nStatus"); }
            // The enum's underlying int is written, so the rows hold Status numbers, and
            // renumbering the enum would change what existing rows mean.
            set { set("nStatus", (int)value); }
        }

        public GutschriftStatus nGutschriftStatus
        {
            // This is the same unchecked cast as nStatus. GutschriftStatus names only Keine = 0,
            // so a stored 1 reads back as an unnamed (GutschriftStatus)1.
            get { return (GutschriftStatus)getInt("nGutschriftStatus"); }
            set { set("nGutschriftStatus", (int)value); }
        }
    }
}
