namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

/// <summary>
/// Represents the assignment of an SCX meta data import to save.
/// </summary>
public sealed class ScxMetaDataImportAssignment {
    /// <summary>
    /// The type of the meta data.
    /// </summary>
    public int Type { get; set; }
}
