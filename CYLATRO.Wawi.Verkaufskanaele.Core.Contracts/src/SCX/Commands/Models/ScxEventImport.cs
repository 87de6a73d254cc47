using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Enums;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

/// <summary>
/// Represents a SCX event import.
/// </summary>
public sealed class ScxEventImport {
    /// <summary>
    /// The type of the meta data.
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// If true, imports offer events.
    /// </summary>
    public bool IsImportEnabled { get; set; }

    /// <summary>
    /// Optional, reduces the result set to all entities that were created after the specified DateTime.
    /// </summary>
    public DateTimeOffset? CreatedAfter { get; set; }
}
