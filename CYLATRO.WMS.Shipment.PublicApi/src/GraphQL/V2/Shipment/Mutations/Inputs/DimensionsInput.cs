using CYLATRO.Framework.Api.Attributes;
using Newtonsoft.Json;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

#pragma warning disable MA0001
/// <summary>
/// The dimensions (cm) of a package.
/// </summary>
#pragma warning restore MA0001
[System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public sealed class DimensionsInput
{
    /// <summary>
    /// The length of the package.
    /// </summary>
    public decimal Length { get; set; }

    /// <summary>
    /// The width of the package.
    /// </summary>
    public decimal Width { get; set; }

    /// <summary>
    /// The height of the package.
    /// </summary>
    public decimal Height { get; set; }
}
