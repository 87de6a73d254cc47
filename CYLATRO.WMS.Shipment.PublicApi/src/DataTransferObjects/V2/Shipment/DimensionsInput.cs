/*
 * Carries a package's three measurements for PackageInput's optional Dimensions property. Each
 * value is a decimal that Newtonsoft.Json reads and writes under its own name. This class does no
 * unit conversion or range check.
 */
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.WawiApi.Core.Contracts;
using Newtonsoft.Json;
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
    
    public partial class DimensionsInput: IGeneratedModel
    {
        

        
        /// <summary>
        /// Decimal is a value type, so a Length that is missing from the JSON, or sent as null and
        /// ignored on read, stays 0. Width and Height behave the same way.
        /// </summary>
        [JsonProperty(PropertyName = "Length", NullValueHandling = NullValueHandling.Ignore)]
        [Required]
        public decimal Length { get; set; }

        [JsonProperty(PropertyName = "Width", NullValueHandling = NullValueHandling.Ignore)]
        [Required]
        public decimal Width { get; set; }

        [JsonProperty(PropertyName = "Height", NullValueHandling = NullValueHandling.Ignore)]
        [Required]
        public decimal Height { get; set; }}
}
#pragma warning restore CS1591
