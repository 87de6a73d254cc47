/*
 * Result type carrying a single sales channel id as a string.
 */
namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

public sealed class CreateShopResult
{
    public string SalesChannelId { get; set; }
}
