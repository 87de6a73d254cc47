/*
 * Extends the Amazon order record with the columns read when an order is taken over and listed.
 * Each property maps one column through the base class getters and setters, and flag columns are
 * exposed as bools where only 1 counts as set. Positions are loaded from pf_amazon_bestellungpos
 * on first access and cached. getGesamtsumme builds on that cache, and GetAuftrag looks up the
 * matching sales order by Amazon order number and account.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Spalten von pf_amazon_bestellung, die die Übernahme einer Amazon-Bestellung als Auftrag (AmazonBusinessService) und die Bestellliste lesen: die Namen, die sie nennen; ein Datum ohne Wert ist DateTime.MinValue, wie die Übernahme es prüft.
    /// </summary>
    public partial class cylatroPf_amazon_bestellung
    {
        /// <summary>
        /// Cache for Positionen: null means not loaded yet. Once filled it is never reset, so later
        /// changes to the positions table or to kAmazonBestellung are not reflected by this
        /// instance.
        /// </summary>
        private List<cylatroPf_amazon_bestellungpos> _positionen;

        /// <summary>Die Positionen der Bestellung (pf_amazon_bestellungpos), beim ersten Lesen geladen.</summary>
        public List<cylatroPf_amazon_bestellungpos> Positionen
        {
            get
            {
                // Loading runs only on the first read. Each later read returns the same list
                // instance, so a caller that adds or removes entries changes what every other
                // caller of this object sees.
                if (_positionen == null)
                {
                    var positionen = new cylatroPf_amazon_bestellungposList();
                    // Filters by kAmazonBestellung as it stands at this moment, so reading
                    // Positionen before the key is set or loaded caches the positions of whatever
                    // key is set then. Sorting by the position key keeps the order the same on
                    // every load.
                    positionen.fillListFromDB("SELECT * FROM dbo.pf_amazon_bestellungpos WHERE kAmazonBestellung = @kAmazonBestellung ORDER BY kAmazonBestellungPos",
                        true, new pelriTix("@kAmazonBestellung", kAmazonBestellung));
                    _positionen = positionen.lObject;
                }

                return _positionen;
            }
        }

        /// <summary>Der Zustand in der Wawi (siehe Order_Status).</summary>
        public int nStatus
        {
            get { return getInt("nStatus"); }
            set { set("nStatus", value); }
        }

        /// <summary>Amazons Bestellstatus (Pending, Unshipped, PartiallyShipped, Shipped, Canceled).</summary>
        public string cOrderStatus
        {
            get { return get("cOrderStatus", true); }
            // Kept apart from nStatus: this is Amazon's own status text, while nStatus is the
            // local state, so one can change without the other.
            set { set("cOrderStatus", value); }
        }

        /// <summary>1: von Amazon versandt (FBA).</summary>
        public int nFBA
        {
            get { return getInt("nFBA"); }
            set { set("nFBA", value); }
        }

        public int nPrime
        {
            get { return getInt("nPrime"); }
            set { set("nPrime", value); }
        }

        /// <summary>Eine Amazon-Business-Bestellung.</summary>
        public bool nB2B
        {
            // Only a stored 1 reads as true; any other value, including 2 or a negative one, reads
            // as false. The setter writes back only 1 or 0, so reading and writing back a
            // non-standard value turns it into 0.
            get { return getInt("nB2B") == 1; }
            set { set("nB2B", value ? 1 : 0); }
        }

        /// <summary>Amazon stellt die Rechnung.</summary>
        public bool nIsAmazonInvoice
        {
            // Follows the same rule as nB2B: only a stored 1 reads as true, and the setter writes
            // 1 or 0.
            get { return getInt("nIsAmazonInvoice") == 1; }
            set { set("nIsAmazonInvoice", value ? 1 : 0); }
        }

        public int nDeleted
        {
            get { return getInt("nDeleted"); }
            set { set("nDeleted", value); }
        }

        /// <summary>Aus der Bestellliste gelöscht (nDeleted 1); der Datensatz bleibt.</summary>
        public bool IstGelöscht
        {
            // Goes through nDeleted, so the same rule applies: only 1 means deleted, and setting
            // false writes 0 even if another value was stored.
            get { return nDeleted == 1; }
            set { nDeleted = value ? 1 : 0; }
        }

        public bool nIsMultichannelOrder
        {
            // Same 1-only reading as the other flag properties; a false value writes 0.
            get { return getInt("nIsMultichannelOrder") == 1; }
            set { set("nIsMultichannelOrder", value ? 1 : 0); }
        }

        /// <summary>Der eigene Multi-Channel-Fulfillment-Auftrag, aus dem die Bestellung stammt (0: keiner).</summary>
        public int kFulfillmentAuftrag
        {
            get { return getInt("kFulfillmentAuftrag"); }
            set { set("kFulfillmentAuftrag", value); }
        }

        public string cBuyerEmail
        {
            get { return get("cBuyerEmail", true); }
            set { set("cBuyerEmail", value); }
        }

        public string cBuyerTaxRegistrationId
        {
            get { return get("cBuyerTaxRegistrationId", true); }
            set { set("cBuyerTaxRegistrationId", value); }
        }

        public string cCurrency
        {
            get { return get("cCurrency", true); }
            set { set("cCurrency", value); }
        }

        public string cSalesChannel
        {
            get { return get("cSalesChannel", true); }
            set { set("cSalesChannel", value); }
        }

        public string cMarketplaceId
        {
            get { return get("cMarketplaceId", true); }
            set { set("cMarketplaceId", value); }
        }

        public string cShipServiceLevel
        {
            get { return get("cShipServiceLevel", true); }
            set { set("cShipServiceLevel", value); }
        }

        public string cVersandlandISO
        {
            get { return get("cVersandlandISO", true); }
            set { set("cVersandlandISO", value); }
        }

        public string cItemPromotionId
        {
            get { return get("cItemPromotionId", true); }
            set { set("cItemPromotionId", value); }
        }

        public string cShipPromotionId
        {
            get { return get("cShipPromotionId", true); }
            set { set("cShipPromotionId", value); }
        }

        public string cKundenauftragsnummer
        {
            get { return get("cKundenauftragsnummer", true); }
            set { set("cKundenauftragsnummer", value); }
        }

        public string cSSACarrier
        {
            get { return get("cSSACarrier", true); }
            set { set("cSSACarrier", value); }
        }

        public string cSSAShipServiceMethod
        {
            get { return get("cSSAShipServiceMethod", true); }
            set { set("cSSAShipServiceMethod", value); }
        }

        public string cAddressInstruction
        {
            get { return get("cAddressInstruction", true); }
            set { set("cAddressInstruction", value); }
        }

        public string cBusinessHours
        {
            get { return get("cBusinessHours", true); }
            set { set("cBusinessHours", value); }
        }

        public string cClosingDates
        {
            get { return get("cClosingDates", true); }
            set { set("cClosingDates", value); }
        }

        public string cDropOffLocation
        {
            get { return get("cDropOffLocation", true); }
            set { set("cDropOffLocation", value); }
        }

        public string cExceptionDates
        {
            get { return get("cExceptionDates", true); }
            set { set("cExceptionDates", value); }
        }

        /// <summary>
        /// Shipping costs are held here apart from the positions and are not part of
        /// getGesamtsumme.
        /// </summary>
        public double fVersandkosten
        {
            get { return getDouble("fVersandkosten"); }
            set { set("fVersandkosten", value); }
        }

        public double fItemPromotionDiscount
        {
            get { return getDouble("fItemPromotionDiscount"); }
            set { set("fItemPromotionDiscount", value); }
        }

        public double fShipPromotionDiscount
        {
            get { return getDouble("fShipPromotionDiscount"); }
            set { set("fShipPromotionDiscount", value); }
        }

        public DateTime dPurchaseDate
        {
            get { return getDate("dPurchaseDate"); }
            set { set("dPurchaseDate", value); }
        }

        public DateTime dPaymentsDate
        {
            get { return getDate("dPaymentsDate"); }
            set { set("dPaymentsDate", value); }
        }

        public DateTime dShipmentDate
        {
            get { return getDate("dShipmentDate"); }
            set { set("dShipmentDate", value); }
        }

        public DateTime dEarliestShipAt
        {
            get { return getDate("dEarliestShipAt"); }
            set { set("dEarliestShipAt", value); }
        }

        public DateTime dLatestShipAt
        {
            get { return getDate("dLatestShipAt"); }
            set { set("dLatestShipAt", value); }
        }

        public DateTime dEarliestDeliveryAt
        {
            get { return getDate("dEarliestDeliveryAt"); }
            set { set("dEarliestDeliveryAt", value); }
        }

        public DateTime dLatestDeliveryAt
        {
            get { return getDate("dLatestDeliveryAt"); }
            set { set("dLatestDeliveryAt", value); }
        }

        /// <summary>
        /// Die Gesamtsumme der Bestellung: die Summe der Preise ihrer Positionen (fItemPrice), wie die Bestellliste des ersten
        /// Stands sie als "Gesamtsumme" zeigt.
        /// </summary>
        public double getGesamtsumme()
        {
            // Reading Positionen here triggers the database load if it has not happened yet. Only
            // fItemPrice is summed, so shipping costs and the promotion discounts of the order are
            // left out. For example, positions of 19.99 and 5.01 give 25.00, possibly with a tiny
            // rounding remainder because the sum is a double. An order without positions gives 0.
            return Positionen.Sum(position => position.fItemPrice);
        }

        /// <summary>
        /// Der Auftrag, der aus der Bestellung übernommen wurde (seine externe Auftragsnummer ist die Amazon-Bestellnummer,
        /// des Kontos der Bestellung, wie <see cref="Verkauf.cylatroAuftragList.FindByAmazonBestellung"/> ihn sucht); ohne einen null.
        /// </summary>
        public Verkauf.cylatroAuftrag GetAuftrag()
        {
            // The lookup uses both the Amazon order number and the account, so the same order
            // number under another account does not match.
            var auftrag = Verkauf.cylatroAuftragList.FindByAmazonBestellung(cOrderId, kUser);
            // A result whose kAuftrag is 0 or below counts as no match and becomes null, so
            // callers test the return value for null instead of checking the key.
            return auftrag.kAuftrag > 0 ? auftrag : null;
        }
    }
}
