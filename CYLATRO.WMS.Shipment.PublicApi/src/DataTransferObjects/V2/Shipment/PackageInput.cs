/*
 * Describes one package to ship, as an element of ShipOrderCommandRequest.Packages: its shipping
 * method, weight and contents, plus optional labels, delivery date, bin location, dimensions and
 * packaging. Required members are plain values or lists. Optional members are wrapped in May<T>,
 * the same optional type the packaging-materials endpoint builds with May<int>.NoValue when a
 * value is absent. The nested lists hold PackagePositionInput and PackagingMaterialInput items.
 */
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.WawiApi.Core.Contracts;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using CYLATRO.Framework.Api.Attributes;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using CYLATRO.Shared.Patterns.Maybe;




#pragma warning disable CS1591



#pragma warning disable CS1591

namespace CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment
{
    [global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
    
    public partial class PackageInput: IGeneratedModel
    {

        /// <summary>
        /// The shipping method key has the same type as PackagingMaterial.AssignedShippingMethodIds
        /// and as the packaging-materials query's shippingMethodId filter.
        /// </summary>
        [ExampleValue("d04f7074-3a0a-476a-9f2f-6cfb07000000")]
        [JsonProperty(PropertyName = "ShippingMethodId", NullValueHandling = NullValueHandling.Ignore)]

        [Required]
        
public VersandartKey ShippingMethodId { get; set; }

        [JsonProperty(PropertyName = "Weight", NullValueHandling = NullValueHandling.Ignore)]

        [Required]
        
public decimal Weight { get; set; }

        /// <summary>
        /// Each entry names what is packed and how much. A JSON null is skipped by
        /// NullValueHandling.Ignore and leaves the list null.
        /// </summary>
        [Required]
        [JsonProperty(PropertyName = "Positions", NullValueHandling = NullValueHandling.Ignore)]
        public List<PackagePositionInput> Positions { get; set; }

        [ExampleValue("")]
        [JsonProperty(PropertyName = "Sscc", NullValueHandling = NullValueHandling.Ignore)]
        public May<string> Sscc { get; set; }

        [ExampleValue("")]
        [JsonProperty(PropertyName = "TrackingId", NullValueHandling = NullValueHandling.Ignore)]
        public May<string> TrackingId { get; set; }

        [ExampleValue("")]
        [JsonProperty(PropertyName = "DeliveryDate", NullValueHandling = NullValueHandling.Ignore)]
        public May<DateTimeOffset> DeliveryDate { get; set; }

        [ExampleValue("e54e3253-55fc-4063-a941-02cb75000000")]
        [JsonProperty(PropertyName = "PackagingMaterialBinLocationId", NullValueHandling = NullValueHandling.Ignore)]
        public May<WarenLagerPlatzKey> PackagingMaterialBinLocationId { get; set; }

        [JsonProperty(PropertyName = "Dimensions", NullValueHandling = NullValueHandling.Ignore)]
        public May<DimensionsInput> Dimensions { get; set; }

        /// <summary>
        /// Lists the packaging used for this package. Each entry has a required ItemId and an
        /// optional Quantity.
        /// </summary>
        [JsonProperty(PropertyName = "PackagingMaterials", NullValueHandling = NullValueHandling.Ignore)]
        public May<List<PackagingMaterialInput>> PackagingMaterials { get; set; }}
}
#pragma warning restore CS1591
