/*
 * Command pairing a sales channel id with a license key; its handler returns an
 * ActivateShopModuleResult.
 */
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

public sealed class ActivateShopModuleCommand : ICommand<ActivateShopModuleResult>
{
    public string SalesChannelId { get; set; }
    public ShopModuleLicenseKey LicenseKey { get; set; } = new();
}
