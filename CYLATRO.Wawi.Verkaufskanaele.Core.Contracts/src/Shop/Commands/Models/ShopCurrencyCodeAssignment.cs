/*
 * One currency code with a default flag; the code starts empty, not null.
 */
namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands.Models;

public sealed class ShopCurrencyCodeAssignment
{
    public bool IsDefault { get; set; }

    public string CurrencyCode { get; set; } = string.Empty;
}
