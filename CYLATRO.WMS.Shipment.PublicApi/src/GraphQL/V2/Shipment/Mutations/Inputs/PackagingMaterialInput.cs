using HotChocolate;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Attributes;
using Newtonsoft.Json;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

#pragma warning disable MA0001
/// <summary>
/// A packaging material (e.g. a carton) consumed while packing.
/// </summary>
#pragma warning restore MA0001
[System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public sealed class PackagingMaterialInput
{
    /// <summary>
    /// The packaging-material item (kArtikel).
    /// </summary>
    [ExampleValue("66854d69-cf83-4d37-8b01-a73eb69a0000")]
    public ArtikelKey ItemId { get; set; }

    /// <summary>
    /// The number of this packaging material used (defaults to 1 when omitted).
    /// </summary>
    [ExampleValue(1d)]
    public Optional<decimal?> Quantity { get; set; }
}
