/*
 * Result-less command naming a sales channel and a license key that defaults to a new instance.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

public sealed class DeactivateShopModuleCommand : ICommand
{
    public string SalesChannelId { get; set; }
    public ShopModuleLicenseKey LicenseKey { get; set; } = new();
}
