using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_versand_zahlung: eBays Ergebnis zu den gemeldeten Zahlungs- und Versandstatus eines Verkaufs
    /// (Bestellung, Angebot und Transaktion) eines eBay-Kontos; je Art 1 gelungen, 0 fehlgeschlagen (mit eBays Fehler), -1 noch
    /// keines. Der Schlüssel kEbayVersandZahlung ist gewählt (keine Datei nennt ihn); die Spalten nennt der Abruf der Ergebnisse.
    /// </summary>
    public class cylatroEbay_versand_zahlung : cylatroObject
    {
        public cylatroEbay_versand_zahlung()
            : base("ebay_versand_zahlung", "kEbayVersandZahlung")
        {
        }

        public int kEbayVersandZahlung
        {
            get { return getInt("kEbayVersandZahlung"); }
            set { set("kEbayVersandZahlung", value); }
        }

        public int kEbayUser
        {
            get { return getInt("kEbayUser"); }
            set { set("kEbayUser", value); }
        }

        public string cOrderId
        {
            get { return get("cOrderId", true); }
            set { set("cOrderId", value); }
        }

        public string cItemId
        {
            get { return get("cItemId", true); }
            set { set("cItemId", value); }
        }

        public string cTransactionId
        {
            get { return get("cTransactionId", true); }
            set { set("cTransactionId", value); }
        }

        public int nPaymentSuccessful
        {
            get { return getInt("nPaymentSuccessful"); }
            set { set("nPaymentSuccessful", value); }
        }

        public int nShippingSuccessful
        {
            get { return getInt("nShippingSuccessful"); }
            set { set("nShippingSuccessful", value); }
        }

        public string cPaymentErrorMessage
        {
            get { return get("cPaymentErrorMessage", true); }
            set { set("cPaymentErrorMessage", value); }
        }

        public string cShippingErrorMessage
        {
            get { return get("cShippingErrorMessage", true); }
            set { set("cShippingErrorMessage", value); }
        }

        public DateTime dCreatedAt
        {
            get { return getDate("dCreatedAt"); }
            set { set("dCreatedAt", value); }
        }

        public DateTime dUpdatedAt
        {
            get { return getDate("dUpdatedAt"); }
            set { set("dUpdatedAt", value); }
        }
    }
}
