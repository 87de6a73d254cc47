using Newtonsoft.Json;
using System.Collections.Generic;
using HotChocolate;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

#pragma warning disable MA0001
/// <summary>
/// A package of a shipment — the positions it contains, its shipping method, weight, dimensions,
/// optional packaging materials, SSCC, tracking id and delivery date.
/// </summary>
#pragma warning restore MA0001
[System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public sealed class PackageInput
{
    /// <summary>
    /// The positions this package contains.
    /// </summary>
    public List<PackagePositionInput> Positions { get; set; }

    /// <summary>
    /// The id of the shipping method of this package (kVersandArt).
    /// </summary>
    [ExampleValue("d04f7074-3a0a-476a-9f2f-6cfb07000000")]
    public VersandartKey ShippingMethodId { get; set; }

    /// <summary>
    /// The weight of the package.
    /// </summary>
    public decimal Weight { get; set; }

    /// <summary>
    /// The dimensions of the package.
    /// </summary>
    public Optional<DimensionsInput> Dimensions { get; set; }

    /// <summary>
    /// The packaging materials (cartons, ...) consumed by this package.
    /// </summary>
    public Optional<List<PackagingMaterialInput>> PackagingMaterials { get; set; }

    /// <summary>
    /// The SSCC of the package.
    /// </summary>
    [ExampleValue("")]
    public Optional<string> Sscc { get; set; }

    /// <summary>
    /// The tracking id of the package.
    /// </summary>
    [ExampleValue("")]
    public Optional<string> TrackingId { get; set; }

    /// <summary>
    /// The delivery date of this package. When supplied, the package is marked shipped; without it
    /// the package simply does not get a delivery note, regardless of the shipping method.
    /// </summary>
    [ExampleValue("")]
    public Optional<System.DateTimeOffset?> DeliveryDate { get; set; }

    /// <summary>
    /// The id of the warehouse bin location the packaging material of this package lies in
    /// (kWarenLagerPlatz).
    /// </summary>
    [ExampleValue("e54e3253-55fc-4063-a941-02cb75000000")]
    public Optional<WarenLagerPlatzKey> PackagingMaterialBinLocationId { get; set; }
}
