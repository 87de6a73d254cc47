/*
 * Registers the three public API scopes of this module, each under version "2". Descriptions are
 * passed as lambdas over TaxesPublicApiResources, so the text is read whenever the LocalizedString
 * evaluates them.
 */
using CYLATRO.Shared.Localization;
using CYLATRO.Wawi.Taxes.PublicApi.Properties;
using CYLATRO.WawiApi.Core.Contracts.ApplicationServices;



namespace CYLATRO.Wawi.Taxes.PublicApi;

/// <summary>
/// The class holds no state. TaxesPublicApiModule.Startup calls RegisterScopes once it has found a
/// registrar.
/// </summary>
internal sealed class ScopeRegistrations
{
    /// <summary>
    /// Registers all public API scopes.
    /// </summary>
    public static void RegisterScopes(IScopeRegistrar registrar)
    {
        registrar.RegisterScope("system.all", "2", new LocalizedString(() => TaxesPublicApiResources.Scope_system_all_Description));
        registrar.RegisterScope("taxes.read", "2", new LocalizedString(() => TaxesPublicApiResources.Scope_taxes_read_Description));
        registrar.RegisterScope("taxes.write", "2", new LocalizedString(() => TaxesPublicApiResources.Scope_taxes_write_Description));
    }
}
