namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

/// <summary>
/// Represents the assignment of an SCX event import to save.
/// </summary>
public sealed class ScxEventImportAssignment {
    /// <summary>
    /// The type of the meta data.
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// Optional, reduces the result set to all entities that were created after the specified DateTime.
    /// </summary>
    public DateTimeOffset? CreatedAfter { get; set; }
}
