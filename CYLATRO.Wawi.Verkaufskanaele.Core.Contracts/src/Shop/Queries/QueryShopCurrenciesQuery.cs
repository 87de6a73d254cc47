/*
 * Query for one sales channel whose handler returns a read-only collection of
 * ShopCurrencySelectionListItem entries.
 */
using System.Collections.Generic;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Queries.Models;
using CYLATRO.Framework.CQRS.Queries.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Queries;

public sealed class QueryShopCurrenciesQuery
    : IQuery<IReadOnlyCollection<ShopCurrencySelectionListItem>>
{
    public string SalesChannelId { get; set; }
}
