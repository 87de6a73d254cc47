/*
 * Currency entry with code, name and default flag; code starts empty, Name null.
 */
namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands.Models;

public sealed class ShopCurrencyListItem
{
    public string CurrencyCode { get; set; } = string.Empty;

    public string Name { get; set; }

    public bool IsDefault { get; set; }
}
