/*
 * Result-less command for a sales channel carrying an API key and a password, each typed
 * May<string>.
 */
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

public sealed class SaveShopCredentialsCommand : ICommand
{
    public string SalesChannelId { get; set; }

    public May<string> ApiKey { get; set; }

    public May<string> Password { get; set; }
}
