using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Attributes;
using Newtonsoft.Json;
using System.Collections.Generic;
using HotChocolate;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

#pragma warning disable MA0001
/// <summary>
/// A packed position — either a picklist position (variant A) or an item with data rows (variant B).
/// </summary>
#pragma warning restore MA0001
[System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public sealed class PackagePositionInput
{
    /// <summary>
    /// The picklist position being packed (kPicklistePos). Variant A.
    /// </summary>
    [ExampleValue("a9ebf018-ec2d-4afc-980f-e470b2000000")]
    public Optional<PicklistePosKey> PicklistPositionId { get; set; }

    /// <summary>
    /// The item being packed (kArtikel). Variant B.
    /// </summary>
    [ExampleValue("66854d69-cf83-4d37-8b01-a73ebe9a0000")]
    public Optional<ArtikelKey> ItemId { get; set; }

    /// <summary>
    /// The packed quantity for this position.
    /// </summary>
    public decimal Quantity { get; set; }

    /// <summary>
    /// The optional serial-number / batch / best-before data rows.
    /// </summary>
    public Optional<List<PackagePositionDataInput>> Data { get; set; }
}
