/*
 * Maps one row of ebay_de_zahlungsmethoden to its PaymentOption and DisplayText; the PaymentOption
 * code itself is the key column, so there is no separate numeric key.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_de_zahlungsmethoden.
    /// </summary>
    public partial class cylatroEbay_de_zahlungsmethoden : cylatroObject
    {
        /// <summary>
        /// The string PaymentOption is the key column, so two rows with the same code would
        /// collide.
        /// </summary>
        public cylatroEbay_de_zahlungsmethoden()
            : base("ebay_de_zahlungsmethoden", "PaymentOption")
        {
        }

        public string PaymentOption
        {
            get { return get("PaymentOption", true); }
            set { set("PaymentOption", value); }
        }

        public string DisplayText
        {
            get { return get("DisplayText", true); }
            set { set("DisplayText", value); }
        }
    }
}
