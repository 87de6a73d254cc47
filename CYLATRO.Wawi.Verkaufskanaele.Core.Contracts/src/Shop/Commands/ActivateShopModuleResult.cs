/*
 * Holds a license key, name and module id; the key defaults to a new instance.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

public sealed class ActivateShopModuleResult
{
    public ShopModuleLicenseKey LicenseKey { get; set; } = new();
    public string Name { get; set; }
    public string ModuleId { get; set; }
}
