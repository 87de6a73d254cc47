using HotChocolate;
using CYLATRO.Framework.Api.Attributes;
using Newtonsoft.Json;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

#pragma warning disable MA0001
/// <summary>
/// Serial-number / batch / best-before data for a packed position.
/// </summary>
#pragma warning restore MA0001
[System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public sealed class PackagePositionDataInput
{
    /// <summary>
    /// The quantity for this data row.
    /// </summary>
    public decimal Quantity { get; set; }

    /// <summary>
    /// The serial number, when applicable.
    /// </summary>
    [ExampleValue("")]
    public Optional<string> SerialNumber { get; set; }

    /// <summary>
    /// The batch / charge number, when applicable.
    /// </summary>
    [ExampleValue("")]
    public Optional<string> BatchNumber { get; set; }

    /// <summary>
    /// The best-before date, when applicable.
    /// </summary>
    [ExampleValue("")]
    public Optional<System.DateTimeOffset?> BestBeforeDate { get; set; }
}
