namespace CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment;

using System.ComponentModel.DataAnnotations;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.Framework.Api.Attributes;
using Newtonsoft.Json;

/// <summary>
/// Data Transfer Object for ShippedPackage
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public class ShippedPackage : IGeneratedModel {
    
    /// <summary>
    /// The Id of the shipped package
    /// </summary>
    [JsonProperty(PropertyName = "Id", NullValueHandling = NullValueHandling.Include)]
    [Required]
    [ExampleValue("5e106a0b-d4e5-4040-97d6-c1a083000000")]
    public VersandKey Id { get; set; } = null!;
    
    /// <summary>
    /// The shipping line package id
    /// </summary>
    [JsonProperty(PropertyName = "PackageId", NullValueHandling = NullValueHandling.Include)]
    [ExampleValue("PK-000042")]
    public string? PackageId { get; set; }
    
    /// <summary>
    /// The tracking id of the shipped package
    /// </summary>
    [JsonProperty(PropertyName = "TrackingId", NullValueHandling = NullValueHandling.Include)]
    [ExampleValue("JJD0099999999")]
    public string? TrackingId { get; set; }
    
    /// <summary>
    /// Whether the package has been shipped
    /// </summary>
    [JsonProperty(PropertyName = "IsShipped", NullValueHandling = NullValueHandling.Include)]
    [Required]
    public bool IsShipped { get; set; }
}
