/*
 * Result of saving currencies: a read-only list of currency entries, empty rather than null by
 * default.
 */
using System.Collections.Generic;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

public sealed class SaveShopCurrenciesResult
{
    public IReadOnlyList<ShopCurrencyListItem> Currencies { get; set; } = [];
}
