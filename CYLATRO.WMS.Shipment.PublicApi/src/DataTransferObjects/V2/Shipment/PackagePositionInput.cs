/*
 * Describes one line of a package's contents within PackageInput.Positions. Both keys are
 * optional, so the line can point to a picklist position, an item, or both. Quantity is the amount
 * packed, and the optional Data entries break that amount down by serial, batch or best-before
 * date.
 */
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.WawiApi.Core.Contracts;
using Newtonsoft.Json;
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
    
    public partial class PackagePositionInput: IGeneratedModel
    {

        [ExampleValue("a9ebf018-ec2d-4afc-980f-e470b2000000")]
        [JsonProperty(PropertyName = "PicklistPositionId", NullValueHandling = NullValueHandling.Ignore)]
        public May<PicklistePosKey> PicklistPositionId { get; set; }

        [ExampleValue("66854d69-cf83-4d37-8b01-a73ebe9a0000")]
        [JsonProperty(PropertyName = "ItemId", NullValueHandling = NullValueHandling.Ignore)]
        public May<ArtikelKey> ItemId { get; set; }

        /// <summary>
        /// Each PackagePositionDataInput carries its own Quantity alongside this line's Quantity
        /// below. This class holds both values without relating them.
        /// </summary>
        [JsonProperty(PropertyName = "Data", NullValueHandling = NullValueHandling.Ignore)]
        public May<List<PackagePositionDataInput>> Data { get; set; }

        [Required]
        [JsonProperty(PropertyName = "Quantity", NullValueHandling = NullValueHandling.Ignore)]
        public decimal Quantity { get; set; }}
}
#pragma warning restore CS1591
