/*
 * ApiModule connects the tax domain to the host API framework through the Core overrides of
 * ApiModuleBase. It registers CQRS services and Mapster rules that turn request DTOs into domain
 * commands. It also registers the GraphQL input and object types with the query and mutation
 * extensions, adds this assembly's controllers, and returns the list of advertised features. Each
 * feature's IsUsable flag is computed from whether a handler for its command or query is
 * registered, so the feature list follows the handlers that are present.
 */
using Asp.Versioning;
using HotChocolate.Execution.Configuration;
using CYLATRO.Framework.Api.Abstraction.Context;
using CYLATRO.Framework.Api.Abstraction.Mapster;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.Framework.Api.Abstraction.Modules;
using CYLATRO.Framework.Core.Mapster;
using CYLATRO.Framework.CQRS;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxClasses;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxCodes;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxZones;
using CYLATRO.WawiApi.Core.Contracts.ApplicationServices;
using Mapster;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;


namespace CYLATRO.Wawi.Taxes.PublicApi;

/// <summary>
/// API module export implementation.
/// </summary>
[ApiModuleExport]
public sealed class ApiModule : ApiModuleBase
{
    /// <inheritdoc />
    protected override void AddServicesCore(IServiceCollection services) =>
        services.AddCQRS();

    /// <inheritdoc />
    protected override void RegisterMapperConfigurationCore(TypeAdapterConfig config)
    {
        // Base registrations run first and the May and Optional converters are added next, so the
        // explicit NewConfig rules below are set on top of them.
        base.RegisterMapperConfigurationCore(config);
        MapsterMayRegistration.AddMayConverters(config);
        MapsterOptionalRegistration.AddOptionalConverters(config);
        // The property names differ (TaxRateCodes on the source, TaxRateAssignments on the
        // target), so the link must be mapped explicitly. The null-forgiving operators only
        // silence nullable warnings and add no null check.
        config
            .NewConfig<ITaxRate?, TaxZoneRate>()
            .Map(dest => dest.TaxRateAssignments!, src => src!.TaxRateCodes);

        // Omitted request fields get defaults here. A request with TaxType = null and IsStandard =
        // null becomes a command with TaxType.None and IsStandard = false, while supplied values
        // pass through unchanged.
        config
            .NewConfig<CreateTaxClassCommandRequest, CreateTaxClassCommand>()
            .Map(
                dest => dest.TaxType,
                src => src.TaxType ?? TaxType.None)
            .Map(
                dest => dest.IsStandard,
                src => src.IsStandard ?? false);

        // A null IsAutomatic in the request becomes false on the command, and a supplied true or
        // false is kept.
        config
            .NewConfig<CreateTaxCodeCommandRequest, CreateTaxCodeCommand>()
            .Map(
                dest => dest.IsAutomatic,
                src => src.IsAutomatic ?? false);
    }

    /// <inheritdoc />
    protected override void RegisterGraphQlCore(IRequestExecutorBuilder executorBuilder, ApiVersion apiVersion)
    {
        // Every input and object type exposed by this API version is added here, and
        // TaxDomainQueries and TaxDomainMutations are attached as extensions of the root types.
        // The apiVersion argument is not used in this chain and is only passed on below.
        executorBuilder
            .AddType<CreateTaxClassCommandRequestInputType>()

            .AddType<CreateTaxCodeCommandRequestInputType>()

            .AddType<DeleteTaxClassCommandRequestInputType>()

            .AddType<DeleteTaxCodeCommandRequestInputType>()

            .AddType<UpdateTaxClassCommandRequestInputType>()

            .AddType<UpdateTaxCodeCommandRequestInputType>()

            .AddType<SaveTaxConfigurationCommandRequestInputType>()

            .AddType<SaveTaxConfigurationTaxZoneInputType>()

            .AddType<SaveTaxConfigurationTaxZoneCountryInputType>()

            .AddType<SaveTaxConfigurationTaxRateInputType>()

            .AddType<SaveTaxConfigurationTaxRateAssignmentInputType>()

            .AddType<TaxClassObjectType>()
            .AddType<QueryTaxClassesFilterInputType>()
            .AddType<QueryTaxClassesSortInputType>()

            .AddType<TaxClassWithTaxRateObjectType>()

            .AddType<TaxCodeObjectType>()
            .AddType<QueryTaxCodesFilterInputType>()
            .AddType<QueryTaxCodesSortInputType>()

            .AddType<TaxZoneObjectType>()
            .AddType<TaxZoneCountryObjectType>()
            .AddType<TaxZoneRateObjectType>()
            .AddType<TaxZoneRateAssignmentObjectType>()

            .AddType<QueryTaxZonesFilterInputType>()
            .AddType<QueryTaxZonesSortInputType>()

            .AddTypeExtension<TaxDomainQueries>()

            .AddTypeExtension<TaxDomainMutations>();

        // This runs after all types are added, with the same builder and version.
        OnRegisterGraphQl(executorBuilder, apiVersion);
    }

    /// <summary>
    /// The body is empty, so this call changes nothing in the builder.
    /// </summary>
    private void OnRegisterGraphQl(IRequestExecutorBuilder executorBuilder, ApiVersion apiVersion)
    {
    }

    /// <inheritdoc />
    protected override void RegisterControllerCore(ApplicationPartManager applicationPartManager)
    {
        // The base registration runs first. Then this module's own assembly is added as an
        // application part, so MVC scans it for controllers.
        base.RegisterControllerCore(applicationPartManager);
        applicationPartManager.ApplicationParts.Add(new AssemblyPart(typeof(ApiModule).Assembly));
    }

    /// <inheritdoc />
    protected override IEnumerable<FeatureInfo> GetFeaturesCore(IRequestContext context)
    {
        // A new list of eight entries is built on each call, all at Version 2 and Release
        // "Stable". Seven entries check for a command handler and the QueryTaxZones entry checks
        // for a query handler, each by the contract type written next to it.
        return new List<FeatureInfo>
        {
            // CreateTaxClass
            new()
            {
                // Feature URIs are plain identifiers. The "{id}" segment in the delete and update
                // entries is literal text in the string and is not replaced here.
                Feature = "feature://wawi.api.cylatro-software.com/features/tax-classes/CreateTaxClass",
                Version = 2,
                Release = "Stable",
                IsUsable = FeatureHandlerLookup.IsCommandHandlerRegistered(
                    this,
                    typeof(CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands.CreateTaxClassCommand)),
            },
            // CreateTaxCode
            new()
            {
                Feature = "feature://wawi.api.cylatro-software.com/features/tax-codes/CreateTaxCode",
                Version = 2,
                Release = "Stable",
                IsUsable = FeatureHandlerLookup.IsCommandHandlerRegistered(
                    this,
                    typeof(CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands.CreateTaxCodeCommand)),
            },
            // DeleteTaxClass
            new()
            {
                Feature = "feature://wawi.api.cylatro-software.com/features/tax-classes/{id}/DeleteTaxClass",
                Version = 2,
                Release = "Stable",
                IsUsable = FeatureHandlerLookup.IsCommandHandlerRegistered(
                    this,
                    typeof(CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands.DeleteTaxClassCommand)),
            },
            // DeleteTaxCode
            new()
            {
                Feature = "feature://wawi.api.cylatro-software.com/features/tax-codes/{id}/DeleteTaxCode",
                Version = 2,
                Release = "Stable",
                IsUsable = FeatureHandlerLookup.IsCommandHandlerRegistered(
                    this,
                    typeof(CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands.DeleteTaxCodeCommand)),
            },
            // UpdateTaxClass
            new()
            {
                Feature = "feature://wawi.api.cylatro-software.com/features/tax-classes/{id}/UpdateTaxClass",
                Version = 2,
                Release = "Stable",
                IsUsable = FeatureHandlerLookup.IsCommandHandlerRegistered(
                    this,
                    typeof(CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands.UpdateTaxClassCommand)),
            },
            // UpdateTaxCode
            new()
            {
                Feature = "feature://wawi.api.cylatro-software.com/features/tax-codes/{id}/UpdateTaxCode",
                Version = 2,
                Release = "Stable",
                IsUsable = FeatureHandlerLookup.IsCommandHandlerRegistered(
                    this,
                    typeof(CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands.UpdateTaxCodeCommand)),
            },
            // SaveTaxConfiguration
            new()
            {
                Feature = "feature://wawi.api.cylatro-software.com/features/taxes/SaveTaxConfiguration",
                Version = 2,
                Release = "Stable",
                IsUsable = FeatureHandlerLookup.IsCommandHandlerRegistered(
                    this,
                    typeof(CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands.SaveTaxConfigurationCommand)),
            },
            // QueryTaxZones
            new()
            {
                Feature = "feature://wawi.api.cylatro-software.com/features/tax-zones/QueryTaxZones",
                Version = 2,
                Release = "Stable",
                IsUsable = FeatureHandlerLookup.IsQueryHandlerRegistered(
                    this,
                    typeof(CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries.QueryTaxZonesQuery)),
            }
        };
    }
}
