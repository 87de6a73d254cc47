/*
 * During startup, registers this API's scopes with an IScopeRegistrar if one can be resolved.
 * Configure adds no types.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.WawiApi.Core.Contracts.ApplicationServices;

namespace CYLATRO.Wawi.Taxes.PublicApi;

public sealed class TaxesPublicApiModule : CoreModuleBase
{
    public override void Configure(ITypeRegistrar typeRegistrar)
    {
    }

    public override void Startup(IInstanceResolver instanceResolver)
    {
        ArgumentNullException.ThrowIfNull(instanceResolver);

        // If no registrar is available, scope registration is skipped and startup continues
        // without an error.
        if (instanceResolver.TryGetInstance<IScopeRegistrar>(out var scopeRegistrar) && scopeRegistrar is not null)
        {
            ScopeRegistrations.RegisterScopes(scopeRegistrar);
        }
    }
}
