/*
 * Names one packaging material used for a package, as an entry in PackageInput.PackagingMaterials.
 * The item key is required. The quantity is optional and wrapped in May<decimal>, so a request may
 * leave it out entirely.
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
    
     public partial class PackagingMaterialInput: IGeneratedModel
    {

        /// <summary>
        /// This has the same key type as PackagingMaterial.Id, which the packaging-materials query
        /// returns.
        /// </summary>
        [ExampleValue("66854d69-cf83-4d37-8b01-a73eb69a0000")]
        [JsonProperty(PropertyName = "ItemId", NullValueHandling = NullValueHandling.Ignore)]

        [Required]
        
public ArtikelKey ItemId { get; set; }

        [ExampleValue(1D)]
        [JsonProperty(PropertyName = "Quantity", NullValueHandling = NullValueHandling.Ignore)]
        public May<decimal> Quantity { get; set; }}
}
#pragma warning restore CS1591
