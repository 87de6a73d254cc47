using CYLATRO.Domain.Contracts;

using Newtonsoft.Json;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.DownloadJobs.Data
{
    /// <summary>
    /// Model for downloaded products
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ProductData: DownloadData
    {
        public override string BuildSignature()
        {
            // Same shape as the order signature, so a product and an order with equal date and
            // reason give the same string.
            return this.DateLong.ToString() + (Reason ?? "null");
        }

        /// <summary>
        /// Wawi- unique WarenkorbPos_Id
        /// </summary>
        [JsonProperty("bestand_id")]
        public long StockId
        {
            get;
            set;
        }

        /// <summary>
        /// Manufacturer Part Number, aka Hersteller Artikel Nummer, aka Artikel Nummer Lieferant
        /// </summary>
        [JsonProperty("mpn_artikel_lieferant")]
        public string ManufacturersNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Wawi internal warehouse name
        /// </summary>
        [JsonProperty("warehouse")]
        public string WarehouseWawiIdentifier
        {
            get;
            set;
        }

        /// <summary>
        /// Wawi's internal item No.
        /// </summary>
        [JsonProperty("itemno")]
        public string ItemNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Bestand identifier for the target warehouse and the designated SKU (ItemNumber)
        /// </summary>
        [JsonProperty("bestand_ident")]
        public string BestandIdentifier
        {
            get;
            set;
        }
    }
}
