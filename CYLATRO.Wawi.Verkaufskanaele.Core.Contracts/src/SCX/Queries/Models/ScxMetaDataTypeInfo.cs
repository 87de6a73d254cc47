namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents an SCX meta data type info.
/// </summary>
public sealed class ScxMetaDataTypeInfo {
    /// <summary>
    /// Gets or sets the raw integer value of the meta data type.
    /// </summary>
    public int Value { get; set; }

    /// <summary>
    /// Gets or sets the string key of the meta data type enum member.
    /// </summary>
    public string Key { get; set; } = string.Empty;
}
