/*
 * Command carrying a sales channel id and a list of currency assignments; its handler returns a
 * SaveShopCurrenciesResult.
 */
using System.Collections.Generic;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands.Models;
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

public sealed class SaveShopCurrenciesCommand
    : ICommand<SaveShopCurrenciesResult>
{
    public string SalesChannelId { get; set; }

    /// <summary>
    /// Defaults to an empty list, not null.
    /// </summary>
    public IReadOnlyList<ShopCurrencyCodeAssignment> Currencies { get; set; } = [];
}
