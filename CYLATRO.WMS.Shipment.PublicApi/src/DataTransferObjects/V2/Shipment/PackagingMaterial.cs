/*
 * Output model for one packaging material. QueryPackagingMaterialsEndpoint produces it through a
 * Mapster projection from IPackagingMaterialListItem and returns it inside a PagedList. It pairs
 * the material's identity (key, SKU, name, GTIN) with two weights and the shipping methods the
 * material is assigned to. The endpoint projects into this type inside an IQueryable, so each
 * member must stay reachable by the mapping configuration.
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
    
    public partial class PackagingMaterial: IGeneratedModel
    {

        /// <summary>
        /// This has the same key type as PackagingMaterialInput.ItemId. A listed material's Id can
        /// therefore be sent back when reporting packaging used for a package.
        /// </summary>
        [JsonProperty(PropertyName = "Id", NullValueHandling = NullValueHandling.Ignore)]

        [Required]
        
public ArtikelKey Id { get; set; }

        [ExampleValue("")]
        [JsonProperty(PropertyName = "Sku", NullValueHandling = NullValueHandling.Ignore)]

        [Required]
        
public string Sku { get; set; }

        [ExampleValue("")]
        [JsonProperty(PropertyName = "Name", NullValueHandling = NullValueHandling.Ignore)]

        public string Name { get; set; }

        [ExampleValue("")]
        [JsonProperty(PropertyName = "Gtin", NullValueHandling = NullValueHandling.Ignore)]

        public string Gtin { get; set; }

        [JsonProperty(PropertyName = "ShippingWeight", NullValueHandling = NullValueHandling.Ignore)]

        [Required]
        
public decimal ShippingWeight { get; set; }

        [JsonProperty(PropertyName = "ItemWeight", NullValueHandling = NullValueHandling.Ignore)]

        [Required]
        
public decimal ItemWeight { get; set; }

        [Required]
        [JsonProperty(PropertyName = "AssignedShippingMethodIds", NullValueHandling = NullValueHandling.Ignore)]
        public List<VersandartKey> AssignedShippingMethodIds { get; set; }}
}
#pragma warning restore CS1591
