using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

public sealed class TestShopConnectionResult
{
    /// <summary>
    /// Status is a non-nullable enum, so an unset result reports the enum's zero value.
    /// </summary>
    public ShopConnectionTestStatus Status { get; set; }

    /// <summary>
    /// Round-trip latency of the shop's answer, in milliseconds. <see langword="null" /> when the
    /// shop did not answer.
    /// </summary>
    public long? LatencyMs { get; set; }

    /// <summary>
    /// The shop's own reported version. <see langword="null" /> when the shop did not answer
    /// with one.
    /// </summary>
    public string ShopVersion { get; set; }

    /// <summary>
    /// An error code when <see cref="Status" /> is not
    /// <see cref="ShopConnectionTestStatus.Success" />. <see langword="null" /> on success.
    /// </summary>
    public string ErrorCode { get; set; }

    /// <summary>
    /// A short human-readable message describing <see cref="Status" />/
    /// <see cref="ErrorCode" />.
    /// </summary>
    public string Message { get; set; }
}
