using Asp.Versioning;
using HotChocolate;
using HotChocolate.Execution.Configuration;
using CYLATRO.Framework.Api.Abstraction;
using CYLATRO.Framework.Api.Abstraction.Context;
using CYLATRO.Framework.Api.Abstraction.Modules;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.Framework.Api.Abstraction.Mapster;
using CYLATRO.Framework.Core.Mapster;
using CYLATRO.WawiApi.Core.Contracts.ApplicationServices;
using CYLATRO.WMS.Shipment.Application.Contracts.Exceptions;
using CYLATRO.WMS.Shipment.Application.Contracts.PackagingMaterials.Models;
using CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;
using CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment;
using CYLATRO.WMS.Shipment.PublicApi.Extensions;
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations;
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Queries;
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Queries.QueryPackagingMaterials;
using Mapster;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using System.Net;
using System.Net.Http;

namespace CYLATRO.WMS.Shipment.PublicApi;

/// <summary>
/// Represents the module for the shipment API providing functionality related to shipments and packaging materials.
/// </summary>
[ApiModuleExport]
public sealed class ApiModule : ApiModuleBase
{
    /// <summary>
    /// Registers mapper configuration for the core components of the API module.
    /// </summary>
    protected override void RegisterMapperConfigurationCore(TypeAdapterConfig config)
    {
        base.RegisterMapperConfigurationCore(config);
        // The converter registrations come before the packaging-material map so that the wrapper,
        // optional and identity-key members of the DTO can be mapped when that map is compiled and
        // projected.
        config.AddMayConverters();
        config.AddOptionalConverters();
        config.AddSimpleIdentityKeyConverters();

        // This map is the one the packaging-material query projects through; removing it leaves
        // ProjectToType with only default member matching between the list item and the DTO.
        config.NewConfig<IPackagingMaterialListItem, PackagingMaterial>();
    }

    /// <summary>
    /// Registers GraphQL types and configurations for the shipment API module.
    /// </summary>
    /// <param name="executorBuilder">The builder for configuring the request executor for the GraphQL schema.</param>
    /// <param name="apiVersion">The API version associated with the GraphQL schema.</param>
    protected override void RegisterGraphQlCore(IRequestExecutorBuilder executorBuilder, ApiVersion apiVersion)
    {
        // Every input, object, filter and sort type used by the shipment queries and mutations
        // must be registered here, or the schema cannot resolve them when the type extensions are
        // bound.
        executorBuilder
            .AddType<ShipOrderCommandRequestInputType>()
            .AddType<PackageInputType>()
            .AddType<PackagePositionInputType>()
            .AddType<PackagePositionDataInputType>()
            .AddType<DimensionsInputType>()
            .AddType<PackagingMaterialInputType>()
            .AddType<PackagingMaterialObjectType>()
            .AddType<QueryPackagingMaterialsFilterInputType>()
            .AddType<QueryPackagingMaterialsSortInputType>()
            .AddTypeExtension<ShipmentQueries>()
            .AddTypeExtension<ShipmentMutations>();
        // The error filter is added after the types so that licence failures raised by these
        // operations reach clients as payment required rather than as a generic error.
        OnRegisterGraphQl(executorBuilder, apiVersion);
    }

    /// <summary>
    /// Turns any GraphQL error caused by a licensing exception into a payment-required code that
    /// carries the exception's message; all other errors pass through unchanged.
    /// </summary>
    private void OnRegisterGraphQl(IRequestExecutorBuilder executorBuilder, ApiVersion apiVersion)
    {
        ArgumentNullException.ThrowIfNull(executorBuilder);
        executorBuilder
            .AddErrorFilter(error => error.Exception is LicensingException licenseError
                ? error.WithCode(HttpStatusCode.PaymentRequired)
                    .WithMessage(licenseError.Message)
                : error);
    }

    /// <summary>
    /// Registers the controller parts for the API module and configures the application controllers.
    /// </summary>
    /// <param name="applicationPartManager">The application part manager to which the controllers will be added.</param>
    protected override void RegisterControllerCore(ApplicationPartManager applicationPartManager)
    {
        base.RegisterControllerCore(applicationPartManager);
        // Adds this assembly as an application part so that MVC discovers the controllers it
        // holds.
        applicationPartManager.ApplicationParts.Add(new AssemblyPart(typeof(ApiModule).Assembly));
    }

    /// <summary>
    /// Retrieves a collection of feature information for the API module.
    /// </summary>
    /// <param name="context">The request context used for processing shipment features.</param>
    /// <returns>A collection of <see cref="FeatureInfo"/> representing the features of the API module.</returns>
    protected override IEnumerable<FeatureInfo> GetFeaturesCore(IRequestContext context)
        =>
        [
            new()
            {
                // The feature is reported as usable only while a handler for the ship-order
                // command is registered, so clients can check availability before they send the
                // mutation.
                Feature = "feature://wawi.api.cylatro-software.com/features/wms/shipments/ship-order/ShipOrder",
                Version = 2,
                Release = "Stable",
                IsUsable = FeatureHandlerLookup.IsCommandHandlerRegistered(this, typeof(ShipOrderCommand)),
            },
        ];
}
