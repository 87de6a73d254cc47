using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Types.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents the return settings of an SCX seller.
/// </summary>
public sealed class ScxSellerReturnSettings {
    /// <summary>
    /// Indicates whether a return tracking id is required.
    /// </summary>
    public bool IsReturnTrackingRequired { get; set; }

    /// <summary>
    /// Indicates whether to transmit return tracking ids.
    /// </summary>
    public bool IsReturnTrackingIdEnabled { get; set; }

    /// <summary>
    /// Transmission type of return requests.
    /// </summary>
    public ScxReturnTransmissionType ReturnTransmissionType { get; set; }

    /// <summary>
    /// Transmission type of returns.
    /// </summary>
    public ScxRefundTransmissionType RefundTransmissionType { get; set; }

    /// <summary>
    /// Shipping rule for returns.
    /// </summary>
    public ShippingRuleKey? ReturnShippingRuleId { get; set; }

    /// <summary>
    /// Identifier of the return warehouse.
    /// </summary>
    public WarenlagerKey? ReturnWarehouseId { get; set; }

    /// <summary>
    /// Gets or sets a prefix of the range.
    /// </summary>
    public string? ReturnNumberRangePrefix { get; set; }

    /// <summary>
    /// Gets or sets the beginning of the range.
    /// </summary>
    public long ReturnNumberRangeFrom { get; set; }

    /// <summary>
    /// Gets or sets the ending of the range.
    /// </summary>
    public long ReturnNumberRangeTo { get; set; }

    /// <summary>
    /// Gets or sets a suffix of the range.
    /// </summary>
    public string? ReturnNumberRangeSuffix { get; set; }

    /// <summary>
    /// Gets or sets the current value of the range.
    /// </summary>
    public long ReturnNumberRangeCurrent { get; set; }

    /// <summary>
    /// Indicates whether the warning is enabled.
    /// </summary>
    public bool IsReturnIdLimitWarningEnabled { get; set; }

    /// <summary>
    /// Gets or sets the warning limit amount.
    /// </summary>
    public int ReturnIdLimitWarningCount { get; set; }

    /// <summary>
    /// Comma separated recipients of the warning.
    /// </summary>
    public string? ReturnIdLimitWarningEmail { get; set; }
}
