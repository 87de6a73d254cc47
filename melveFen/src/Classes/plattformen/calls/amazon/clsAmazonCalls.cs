/*
 * Holds two data shapes for an inbound shipment plan request: item records serialized by
 * Newtonsoft.Json under fixed names, and a ship-to address.
 */
using System;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon
{
    /// <summary>
    /// OptIn means only JsonProperty members serialize, with names kept exactly, including
    /// lowercase labelOwner and prepOwner.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class sInboundShipmentPlanRequestItem
    {
        [JsonProperty("Quantity")]
        public Int32 Quantity { get; set; }
        [JsonProperty("SellerSKU")]
        public String SellerSKU { get; set; }
        [JsonProperty("ASIN")]
        public String ASIN { get; set; }
        [JsonProperty("Condition")]
        public String Condition { get; set; }
        [JsonProperty("labelOwner")]
        public String LabelOwner { get; set; }
        [JsonProperty("prepOwner")]
        public String PrepOwner { get; set; }
    }

    /// <summary>
    /// Without OptIn, every public field serializes under its own name.
    /// </summary>
    public class sShipToAddress
    {
        public String AddressLine1;
        public String AddressLine2;
        public String City;
        public String CountryCode;
        public String Name;
        public String PostalCode;
        public String StateOrProvinceCode;
    }
}
