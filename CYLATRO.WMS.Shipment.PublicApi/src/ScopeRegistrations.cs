/*
 * Registers the three access scopes of the shipment module, each with version "2" and a localized
 * description. system.all and inventory.read are the roles that QueryPackagingMaterials requires.
 */
using CYLATRO.Shared.Localization;
using CYLATRO.WawiApi.Core.Contracts.ApplicationServices;
using ApiResources = CYLATRO.WMS.Shipment.PublicApi.Properties.ShipmentApiPublicApiResources;

namespace CYLATRO.WMS.Shipment.PublicApi;

/// <summary>
/// Represents the initialization logic for scope registrations in the shipment module.
/// </summary>
internal sealed class ScopeRegistrations
{
    public static void RegisterScopes(IScopeRegistrar registrar)
    {
        // The description is passed as a lambda over the resource rather than as its current text.
        registrar.RegisterScope("inventory.read", "2", new LocalizedString(() => ApiResources.Scope_inventory_read_Description));
        registrar.RegisterScope("inventory.write", "2", new LocalizedString(() => ApiResources.Scope_inventory_write_Description));
        registrar.RegisterScope("system.all", "2", new LocalizedString(() => ApiResources.Scope_system_all_Description));
    }
}
