namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_checkout.
    /// </summary>
    public partial class cylatroEbay_checkout : cylatroObject
    {
        public cylatroEbay_checkout()
            : base("ebay_checkout", "kEbayCheckout")
        {
        }
    }
}
