/*
 * Registers this module's cloud features with the type registrar in a single Configure pass:
 * pairing, tenant service, service and tunnel monitoring, OAuth auto refresh, a login attempt
 * context and the Wawi cloud settings.
 */
using CYLATRO.Cloud.Abstractions.ApplicationServices.LoginContext;
using CYLATRO.Cloud.Connect.Extensions;
using CYLATRO.Cloud.Tunnel.Extensions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using Microsoft.Extensions.DependencyInjection;
using CYLATRO.Wawi.CloudConnected.Core.Extensions;

namespace CYLATRO.Wawi.CloudConnected.Core;

public sealed class CloudConnectedCoreModule : CoreModuleBase
{
    public override void Configure(ITypeRegistrar typeRegistrar)
    {
        typeRegistrar.AddCylatroCloudPairing();
        typeRegistrar.AddCylatroCloudTenantService();
        typeRegistrar.AddCylatroCloudServiceMonitoring();

        typeRegistrar.AddCylatroCloudTunnelMonitoring();

        typeRegistrar.AddCylatroCloudOAuthAutoRefresh();

        // As a singleton, every consumer of ILoginAttemptContext shares one LoginAttemptContext
        // instance.
        typeRegistrar.AddSingleton<ILoginAttemptContext, LoginAttemptContext>();

        typeRegistrar.AddWawiCloudSettings();
    }
}
