/*
 * Gives tracking detail for part of a package position: an optional serial number, batch number
 * and best-before date, plus the quantity they cover. PackagePositionInput holds a list of these
 * in its optional Data property, so one position can be broken down over several batches or
 * serials.
 */
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.WawiApi.Core.Contracts;
using Newtonsoft.Json;
using System;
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
    
    public partial class PackagePositionDataInput: IGeneratedModel
    {

        [ExampleValue("")]
        [JsonProperty(PropertyName = "SerialNumber", NullValueHandling = NullValueHandling.Ignore)]
        public May<string> SerialNumber { get; set; }

        [ExampleValue("")]
        [JsonProperty(PropertyName = "BatchNumber", NullValueHandling = NullValueHandling.Ignore)]
        public May<string> BatchNumber { get; set; }

        /// <summary>
        /// This is a required decimal. If the JSON omits it or sends null, it stays 0 because null
        /// values are ignored on read.
        /// </summary>
        [Required]
        [JsonProperty(PropertyName = "Quantity", NullValueHandling = NullValueHandling.Ignore)]
        public decimal Quantity { get; set; }

        [ExampleValue("")]
        [JsonProperty(PropertyName = "BestBeforeDate", NullValueHandling = NullValueHandling.Ignore)]
        public May<DateTimeOffset> BestBeforeDate { get; set; }}
}
#pragma warning restore CS1591
