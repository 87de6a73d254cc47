using System;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// The sale as the order creation reads it (<see cref="ICanCreateEbayAuftrag"/>): the columns of ebay_transaction as
    /// the first commit's order import writes them.
    /// </summary>
    public partial class cylatroEbay_transaction : ICanCreateEbayAuftrag
    {
        public int kTransaction
        {
            get { return getInt("kTransaction"); }
            set { set("kTransaction", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public int SiteId
        {
            get { return getInt("SiteID"); }
            set { set("SiteID", value); }
        }

        public DateTime? CreateDate
        {
            get { return string.IsNullOrEmpty(get("CreateDate", true)) ? (DateTime?)null : getDate("CreateDate"); }
            set { set("CreateDate", value); }
        }

        /// <summary>Whether the buyer completed eBay's checkout (nCheckout = 1).</summary>
        public bool CheckOut
        {
            get { return getInt("nCheckout") == 1; }
            set { set("nCheckout", value ? 1 : 0); }
        }

        public int kEigenschaftKombi
        {
            get { return getInt("kEigenschaftKombi"); }
            set { set("kEigenschaftKombi", value); }
        }

        public string Sku
        {
            get { return get("SKU", true); }
            set { set("SKU", value); }
        }

        public string VariationTitle
        {
            get { return get("VariationTitle", true); }
            set { set("VariationTitle", value); }
        }

        public double TransactionPrice
        {
            get { return getDouble("TransactionPrice"); }
            set { set("TransactionPrice", value); }
        }

        public double VAT
        {
            get { return getDouble("VAT"); }
            set { set("VAT", value); }
        }

        public string SSS_ShippingService
        {
            get { return get("SSS_ShippingService", true); }
            set { set("SSS_ShippingService", value); }
        }

        public double SSS_ShippingServiceAdditionalCost
        {
            get { return getDouble("SSS_ShippingServiceAdditionalCost"); }
            set { set("SSS_ShippingServiceAdditionalCost", value); }
        }

        string ICanCreateEbayAuftrag.ItemId => ItemID;

        string ICanCreateEbayAuftrag.TransactionId => TransactionID;

        /// <summary>The listing's title where the sale was loaded with it (a column Title), else empty.</summary>
        string ICanCreateEbayAuftrag.Title => get("Title", true);

        decimal ICanCreateEbayAuftrag.TransactionPrice => (decimal)TransactionPrice;

        decimal ICanCreateEbayAuftrag.SSS_ShippingServiceCost => (decimal)SSS_ShippingServiceCost;

        decimal ICanCreateEbayAuftrag.SSS_ShippingServiceAdditionalCost => (decimal)SSS_ShippingServiceAdditionalCost;
    }
}
