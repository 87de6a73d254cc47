namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Verkauf, wie der Bestellimport des eBay-Abgleichs ihn aus einer eBay-Bestellung schreibt; die Spalten nennt der Bestellimport.
    /// </summary>
    public partial class cylatroEbay_transaction
    {
        public int kEbayUser
        {
            get { return getInt("kEbayUser"); }
            set { set("kEbayUser", value); }
        }

        public double SSS_ShippingInsuranceCost
        {
            get { return getDouble("SSS_ShippingInsuranceCost"); }
            set { set("SSS_ShippingInsuranceCost", value); }
        }

        public string Status_CheckoutStatus
        {
            get { return get("Status_CheckoutStatus", true); }
            set { set("Status_CheckoutStatus", value); }
        }

        public System.DateTime Status_LastTimeModified
        {
            get { return getDate("Status_LastTimeModified"); }
            set { set("Status_LastTimeModified", value); }
        }

        /// <summary>1: eBays Kaufabwicklung ist abgeschlossen (wie <see cref="CheckOut"/>).</summary>
        public int nCheckout
        {
            get { return getInt("nCheckout"); }
            set { set("nCheckout", value); }
        }

        /// <summary>Wann eBay die Bestellung zuletzt änderte, in Unix-Sekunden.</summary>
        public int nZuletztAktualisiert
        {
            get { return getInt("nZuletztAktualisiert"); }
            set { set("nZuletztAktualisiert", value); }
        }
    }
}
