using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents the meta data of an SCX seller.
/// </summary>
public sealed class ScxSellerMetaDataEntry {
    /// <summary>
    /// The seller ID.
    /// </summary>
    public string SellerId { get; set; } = string.Empty;

    /// <summary>
    /// The type of the meta data.
    /// </summary>
    public string Type { get; set; } = string.Empty;

    /// <summary>
    /// The meta data changed key.
    /// </summary>
    public ScxMetaDataChangedKey MetaDataId { get; set; }

    /// <summary>
    /// The resource id mapped as value to the type.
    /// </summary>
    public string? Resource { get; set; }

    /// <summary>
    /// The channel key.
    /// </summary>
    public ScxChannelKey? ChannelId { get; set; }

    /// <summary>
    /// Optional, reduces the result set to all entities that were created after the specified DateTime.
    /// </summary>
    public DateTimeOffset? CreatedAfter { get; set; }

    /// <summary>
    /// The API mode type.
    /// </summary>
    public ScxApiModeType ApiModeType { get; set; }

    /// <summary>
    /// Indicates whether the import is enabled for this item.
    /// </summary>
    public bool IsImportEnabled { get; set; }
}
