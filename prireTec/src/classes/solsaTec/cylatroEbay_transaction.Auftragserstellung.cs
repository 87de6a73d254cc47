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
        /// <summary>Lädt den Verkauf mit dem Schlüssel.</summary>
        public cylatroEbay_transaction(int kTransaction)
            : this()
        {
            fillFromDB(kTransaction);
        }

        /// <summary>The sale's state; the order creation sets 6 once the sale has its order.</summary>
        public int Status
        {
            get { return getInt("Status"); }
            set { set("Status", value); }
        }

        public string TransactionId => TransactionID;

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

        /// <summary>
        /// The sales that the order creation may join into one order: the same buyer with the same shipping country and
        /// address (the buyer's, as a sale without checkout ships to it).
        /// </summary>
        public sealed class AuftragGroupKey : IEquatable<AuftragGroupKey>
        {
            public AuftragGroupKey(int kBuyer, string cLand, string cAdresse)
            {
                this.kBuyer = kBuyer;
                this.cLand = cLand ?? string.Empty;
                this.cAdresse = cAdresse ?? string.Empty;
            }

            public int kBuyer { get; }

            public string cLand { get; }

            public string cAdresse { get; }

            public bool Equals(AuftragGroupKey other) => other != null && other.kBuyer == kBuyer && other.cLand == cLand && other.cAdresse == cAdresse;

            public override bool Equals(object obj) => Equals(obj as AuftragGroupKey);

            public override int GetHashCode() => (kBuyer, cLand, cAdresse).GetHashCode();
        }

        /// <summary>The order group of the sale: its buyer, the buyer's country and address.</summary>
        public static AuftragGroupKey GetAuftragGroupKey(ICanCreateEbayAuftrag oVerkauf)
        {
            var oKaeufer = new cylatroEbay_buyer();
            oKaeufer.fillFromDB(oVerkauf.kBuyer);
            return new AuftragGroupKey(oVerkauf.kBuyer, oKaeufer.CountryName,
                string.Join("|", oKaeufer.Name, oKaeufer.Street, oKaeufer.Street1, oKaeufer.Street2, oKaeufer.PostalCode, oKaeufer.CityName));
        }

        /// <summary>The checkout (ebay_checkoutpos.kEbayCheckout) of the sale; a <see cref="FormatException"/> when it has none.</summary>
        public static int GetEbayCheckout(int kTransaction)
        {
            return int.Parse(DB.getScalar("SELECT TOP 1 ebay_checkoutpos.kEbayCheckout FROM dbo.ebay_transaction"
                + " JOIN dbo.ebay_checkoutpos ON ebay_checkoutpos.ItemID = ebay_transaction.ItemID AND ebay_checkoutpos.TransactionID = ebay_transaction.TransactionID"
                + " WHERE ebay_transaction.kTransaction = @kTransaction", new pelriTix("@kTransaction", kTransaction)), System.Globalization.CultureInfo.InvariantCulture);
        }

        public string ItemId => ItemID;

        /// <summary>The listing's title where the sale was loaded with it (a column Title), else empty.</summary>
        string ICanCreateEbayAuftrag.Title => get("Title", true);

        decimal ICanCreateEbayAuftrag.TransactionPrice => (decimal)TransactionPrice;

        decimal ICanCreateEbayAuftrag.SSS_ShippingServiceCost => (decimal)SSS_ShippingServiceCost;

        decimal ICanCreateEbayAuftrag.SSS_ShippingServiceAdditionalCost => (decimal)SSS_ShippingServiceAdditionalCost;
    }
}
