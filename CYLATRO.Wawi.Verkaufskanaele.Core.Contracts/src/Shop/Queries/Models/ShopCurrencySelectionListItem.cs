/*
 * Selection entry for one currency: code and its CurrencyCodeSource, a name, and flags for whether
 * it is assigned and default.
 */
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Queries.Models;

public sealed class ShopCurrencySelectionListItem
{
    public string CurrencyCode { get; set; } = string.Empty;

    public CurrencyCodeSource CodeSource { get; set; }

    public string Name { get; set; }

    public bool IsAssigned { get; set; }

    public bool IsDefault { get; set; }
}
