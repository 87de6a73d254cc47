/*
 * Result-less command naming a sales channel id, with a Confirm flag defaulting to false.
 */
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

public sealed class DeleteShopLinkCommand : ICommand
{
    public string SalesChannelId { get; set; }

    public bool Confirm { get; set; }
}
