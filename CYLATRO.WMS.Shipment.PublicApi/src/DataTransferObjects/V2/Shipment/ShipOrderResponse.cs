/*
 * Response body for a shipped order: a required list of ShippedDeliveryNote entries.
 * Newtonsoft.Json writes the list under the name DeliveryNotes and leaves it out when the list is
 * null.
 */
using CYLATRO.Data.Contracts;
using CYLATRO.Framework.Api.Abstraction.Models;
using System.Collections.Generic;
using CYLATRO.Framework.Api.Attributes;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;




#pragma warning disable CS1591



#pragma warning disable CS1591

namespace CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment
{
    [global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
    
    public partial class ShipOrderResponse: IGeneratedModel
    {

        [Required]
        [JsonProperty(PropertyName = "DeliveryNotes", NullValueHandling = NullValueHandling.Ignore)]

        public List<ShippedDeliveryNote> DeliveryNotes { get; set; }}
}
#pragma warning restore CS1591
