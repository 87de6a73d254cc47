namespace CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.Framework.Api.Attributes;
using Newtonsoft.Json;

/// <summary>
/// Data Transfer Object for ShippedDeliveryNote
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public class ShippedDeliveryNote : IGeneratedModel {
    
    /// <summary>
    /// The Id of the shipped delivery note
    /// </summary>
    [JsonProperty(PropertyName = "Id", NullValueHandling = NullValueHandling.Include)]
    [Required]
    [ExampleValue("5d26a856-9386-41dd-9bea-5fc073000000")]
    public LieferscheinKey Id { get; set; } = null!;
    
    /// <summary>
    /// The number of the shipped delivery note
    /// </summary>
    [JsonProperty(PropertyName = "Number", NullValueHandling = NullValueHandling.Include)]
    [Required]
    [ExampleValue("AT07634672026-001")]
    public string Number { get; set; } = null!;
    
    /// <summary>
    /// The packages of the shipped delivery note
    /// </summary>
    [JsonProperty(PropertyName = "Packages", NullValueHandling = NullValueHandling.Include)]
    [Required]
    public List<ShippedPackage> Packages { get; set; } = null!;
}
