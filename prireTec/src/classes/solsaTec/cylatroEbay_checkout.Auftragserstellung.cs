using System;
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// The checkout as the order creation reads it: the columns of ebay_checkout as the first commit's order import
    /// writes them (the eBay Plus flag: nEbayPlus, as ebay_item names it; chosen).
    /// </summary>
    public partial class cylatroEbay_checkout
    {
        /// <summary>Lädt die Kaufabwicklung mit dem Schlüssel.</summary>
        public cylatroEbay_checkout(int kEbayCheckout)
            : this()
        {
            fillFromDB(kEbayCheckout);
        }

        public int kEbayCheckout
        {
            get { return getInt("kEbayCheckout"); }
            set { set("kEbayCheckout", value); }
        }

        public int kEbayUser
        {
            get { return getInt("kEbayUser"); }
            set { set("kEbayUser", value); }
        }

        public int kEbayBuyer
        {
            get { return getInt("kEbayBuyer"); }
            set { set("kEbayBuyer", value); }
        }

        /// <summary>0 while open; the order creation sets 2 once the order is made.</summary>
        public int nStatus
        {
            get { return getInt("nStatus"); }
            set { set("nStatus", value); }
        }

        public string cComment
        {
            get { return get("cComment", true); }
            set { set("cComment", value); }
        }

        /// <summary>The payment instructions of a pay-upon-invoice payment.</summary>
        public string cPUIZahlungsdaten
        {
            get { return get("cPUIZahlungsdaten", true); }
            set { set("cPUIZahlungsdaten", value); }
        }

        public string cPaypalTransactionID
        {
            get { return get("cPaypalTransactionID", true); }
            set { set("cPaypalTransactionID", value); }
        }

        public string cZahlungsart
        {
            get { return get("cZahlungsart", true); }
            set { set("cZahlungsart", value); }
        }

        public string cPaymentStatus
        {
            get { return get("cPaymentStatus", true); }
            set { set("cPaymentStatus", value); }
        }

        public string cVerwendungszweck
        {
            get { return get("cVerwendungszweck", true); }
            set { set("cVerwendungszweck", value); }
        }

        public string cOrderId
        {
            get { return get("cOrderId", true); }
            set { set("cOrderId", value); }
        }

        public string cVersandArt
        {
            get { return get("cVersandArt", true); }
            set { set("cVersandArt", value); }
        }

        public double fVersandkosten
        {
            get { return getDouble("fVersandkosten"); }
            set { set("fVersandkosten", value); }
        }

        public double fSumme
        {
            get { return getDouble("fSumme"); }
            set { set("fSumme", value); }
        }

        public DateTime dErstelltAm
        {
            get { return getDate("dErstelltAm"); }
            set { set("dErstelltAm", value); }
        }

        public DateTime dAbgeschlossenAm
        {
            get { return getDate("dAbgeschlossenAm"); }
            set { set("dAbgeschlossenAm", value); }
        }

        /// <summary>Whether the buyer bought with eBay Plus (nEbayPlus, chosen).</summary>
        public bool EBayPlus
        {
            get { return getInt("nEbayPlus") == 1; }
            set { set("nEbayPlus", value ? 1 : 0); }
        }

        /// <summary>The checkout's positions (ebay_checkoutpos).</summary>
        public List<cylatroEbay_checkoutpos> EbayCheckoutPositions => cylatroEbay_checkoutposList.FindByEbayCheckout(kEbayCheckout).lObject;

        /// <summary>The eBay marketplace of the checkout: that of its first sale, else that of the account.</summary>
        public int GetSiteId()
        {
            string cSiteId = DB.getScalar("SELECT TOP 1 ebay_transaction.SiteID FROM dbo.ebay_checkoutpos"
                + " JOIN dbo.ebay_transaction ON ebay_transaction.ItemID = ebay_checkoutpos.ItemID AND ebay_transaction.TransactionID = ebay_checkoutpos.TransactionID"
                + " WHERE ebay_checkoutpos.kEbayCheckout = @kEbayCheckout", new pelriTix("@kEbayCheckout", kEbayCheckout));
            return int.TryParse(cSiteId, out int nSiteId) ? nSiteId : new cylatroEbay_user(kEbayUser).SiteId;
        }
    }
}
