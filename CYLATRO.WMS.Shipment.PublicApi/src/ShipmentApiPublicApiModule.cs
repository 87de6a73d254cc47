/*
 * Starts up the shipment public API module by pulling optional services from the resolver. It uses
 * them to register the access scopes, map LicensingException to a REST response and register the
 * extended WMS license feature key.
 */
using CYLATRO.Framework.Api.FastEndpoints;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Shared.Localization;
using CYLATRO.Wawi.License.Core.ApplicationServices;
using CYLATRO.Wawi.License.Core.Domain.Keys;
using CYLATRO.Wawi.Rest.Contracts.Exceptions.Handling;
using CYLATRO.WawiApi.Core.Contracts.ApplicationServices;
using CYLATRO.WMS.Shipment.Application.Contracts.Exceptions;
using System.Net;

namespace CYLATRO.WMS.Shipment.PublicApi;

/// <summary>
/// Represents the module for configuring the public API of the shipment.
/// </summary>
public sealed class ShipmentApiPublicApiModule : CoreModuleBase
{
    /// <inheritdoc/>
    public override void Configure(ITypeRegistrar typeRegistrar)
    {
    }

    /// <inheritdoc/>
    public override void Startup(IInstanceResolver instanceResolver)
    {
        ArgumentNullException.ThrowIfNull(instanceResolver);

        // Each service is optional: when the resolver cannot supply it or returns null, that step
        // is skipped without error.
        if (instanceResolver.TryGetInstance<IScopeRegistrar>(out var registrar) && registrar is not null)
        {
            ScopeRegistrations.RegisterScopes(registrar);
        }

        if (instanceResolver.TryGetInstance<IRestExceptionHandler>(out var exceptionHandler) && exceptionHandler is not null)
        {
            // Every LicensingException becomes HTTP 402 Payment Required carrying the exception's
            // own error code, which matches the GraphQL error filter in ApiModule.
            exceptionHandler.On<LicensingException>()
                .Always()
                .RespondWith(HttpStatusCode.PaymentRequired)
                .ErrorCode(x => x.ErrorCode);
        }

        if (instanceResolver.TryGetInstance<LicenseRegistrar>(out var registrar3) && registrar3 is not null)
        {
            registrar3.Register<FeatureWmsExtendedApiLicenseKey>();
        }
    }
}
