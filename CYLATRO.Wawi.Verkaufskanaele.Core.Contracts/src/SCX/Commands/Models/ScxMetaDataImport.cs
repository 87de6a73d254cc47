using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Enums;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

/// <summary>
/// Represents a SCX meta data import.
/// </summary>
public sealed class ScxMetaDataImport {
    /// <summary>
    /// The type of the meta data.
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// Indicates whether the import is enabled.
    /// </summary>
    public bool IsImportEnabled { get; set; }
}
