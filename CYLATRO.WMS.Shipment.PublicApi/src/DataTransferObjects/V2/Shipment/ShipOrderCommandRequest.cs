/*
 * Body of a ship-order command. It identifies the sales order, picklist, warehouse and user, then
 * lists the packages to ship, each a PackageInput with its positions and packaging. An optional
 * comment and partial-delivery flag travel alongside. Unlike the other shipment inputs, its JSON
 * properties set no NullValueHandling, so Newtonsoft.Json uses its default: it writes nulls when
 * serializing and assigns JSON nulls when reading.
 */
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Api.Attributes;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;




#pragma warning disable CS1591



#pragma warning disable CS1591

namespace CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment
{
    [global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
    
    public partial class ShipOrderCommandRequest: IGeneratedModel
    {

        [ExampleValue("0512c518-a424-4f90-824f-028cc8f80000")]
        [JsonProperty(PropertyName = "OrderId")]

        [Required]
        
public VerkaufAuftragKey OrderId { get; set; }

        [ExampleValue("8b6b1400-398b-4295-ac30-2a935e000000")]
        [JsonProperty(PropertyName = "PicklistId")]

        [Required]
        
public PicklisteKey PicklistId { get; set; }

        [ExampleValue("e76aa3fa-0124-4df4-990f-e7c609000000")]
        [JsonProperty(PropertyName = "WarehouseId")]

        [Required]
        
public WarenlagerKey WarehouseId { get; set; }

        [ExampleValue("e0a445f7-6901-4bc2-8d1c-b8a701000000")]
        [JsonProperty(PropertyName = "UserId")]

        [Required]
        
public BenutzerKey UserId { get; set; }

        [ExampleValue("")]
        [JsonProperty(PropertyName = "Comment")]
        public May<string> Comment { get; set; }

        [JsonProperty(PropertyName = "IsPartialDelivery")]
        public May<bool> IsPartialDelivery { get; set; }

        /// <summary>
        /// Holds one entry per package. Shipping method and weight are set on each package, not on
        /// this request.
        /// </summary>
        [Required]
        [JsonProperty(PropertyName = "Packages")]

        public List<PackageInput> Packages { get; set; }}
}
#pragma warning restore CS1591
