/*
 * Exposes read-only tax data on the GraphQL root query type. Each resolver builds a core query,
 * sends it through the injected mediator and maps the core result to a public DTO using the
 * injected mapper's configuration. Three resolvers return an IQueryable projected with
 * ProjectToType, so HotChocolate's paging, projection, filtering and sorting middleware can add to
 * the query before it runs. ListTaxClassesWithTaxRates instead copies its arguments into the query
 * and maps the result in memory with Adapt. Every resolver requires the role system.all or
 * taxes.read, and the class holds no fields, so calls share no state.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxClasses;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxCodes;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxZones;
using Mapster;
using MapsterMapper;
using HotChocolate;
using HotChocolate.Authorization;
using HotChocolate.Data;
using HotChocolate.Language;
using HotChocolate.Types;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries;

/// <summary>
/// Merges these methods into the root Query type instead of defining a separate GraphQL type.
/// </summary>
[ExtendObjectType(OperationType.Query)]
public sealed class TaxDomainQueries
{
    /// <summary>
    /// Queries all tax classes with their configured tax rates
    /// </summary>
    /// <remarks>
    /// Permission: taxes.read
    /// </remarks>
    [UsePaging]
    [UseProjection]
    [UseFiltering<QueryTaxClassesFilterInputType>]
    [UseSorting<QueryTaxClassesSortInputType>]
    [GraphQLName("QueryTaxClasses")]
    [ReleaseStatus("Stable")]
    [Authorize(Roles = new[] { "system.all", "taxes.read" })]
    public async Task<IQueryable<TaxClass>> QueryTaxClasses(
        [Service] IQueriesMediator mediator,
        [Service] IMapper mapper,
        CancellationToken cancellationToken)
    {
        // The query carries no arguments; paging, filtering and sorting come from the middleware
        // working on the returned IQueryable, not from this object.
        var query = new QueryTaxClassesQuery();

        var coreResult = await mediator
            .QueryAsync(query, cancellationToken)
            .ConfigureAwait(false);

        // ProjectToType builds an expression projection rather than mapping objects, so the
        // middleware's filter, sort and paging operators compose onto it; the mapping from the
        // core type to TaxClass must exist in mapper.Config.
        return coreResult.ProjectToType<TaxClass>(mapper.Config);
    }

    /// <summary>
    /// Lists tax classes with their applicable tax rates, optionally filtered by effective tax context.
    /// </summary>
    /// <remarks>
    /// Permission: taxes.read
    /// </remarks>
    [GraphQLName("ListTaxClassesWithTaxRates")]
    [ReleaseStatus("Stable")]
    [Authorize(Roles = new[] { "system.all", "taxes.read" })]
    public async Task<IEnumerable<TaxClassWithTaxRate>> ListTaxClassesWithTaxRates(
        [Service] IQueriesMediator mediator,
        [Service] IMapper mapper,
        FirmaKey companyId,
        string departureCountryIso,
        TaxDomainTaxReference? taxReference,
        string shipmentAddressVatId,
        string shipmentAddressCountryIso,
        string shipmentAddressState,
        string billingAddressVatId,
        string billingAddressCountryIso,
        string billingAddressState,
        TaxDomainSpecialTaxTreatment? specialTaxTreatment,
        List<SteuerklasseKey> taxClasses,
        CancellationToken cancellationToken)
    {
        // Converts a GraphQL argument to the declared type of the same-named property on
        // ListTaxClassesWithTaxRatesQuery, found by reflection and using the value's runtime type
        // as the source. A null value stays null and never reaches the mapper. The dynamic result
        // lets each assignment below compile without a cast, with the conversion checked only at
        // runtime. If propertyName is not a property of the query, GetProperty returns null and
        // the null-forgiving access throws.
        dynamic MapProperty(object value, string propertyName)
        {
            // A nullable enum argument such as taxReference boxes to null when absent, so it takes
            // the null branch rather than being mapped.
            return value != null
                ? mapper.Map(value, value.GetType(), typeof(ListTaxClassesWithTaxRatesQuery).GetProperty(propertyName)!.PropertyType)
                : null;
        }

        // Each argument is mapped separately; nameof keeps the property names in step with the
        // query type at compile time, which MapProperty's reflection lookup depends on.
        var query = new ListTaxClassesWithTaxRatesQuery();
        query.CompanyId = MapProperty(companyId, nameof(ListTaxClassesWithTaxRatesQuery.CompanyId));
        query.DepartureCountryIso = MapProperty(departureCountryIso, nameof(ListTaxClassesWithTaxRatesQuery.DepartureCountryIso));
        query.TaxReference = MapProperty(taxReference, nameof(ListTaxClassesWithTaxRatesQuery.TaxReference));
        query.ShipmentAddressVatId = MapProperty(shipmentAddressVatId, nameof(ListTaxClassesWithTaxRatesQuery.ShipmentAddressVatId));
        query.ShipmentAddressCountryIso = MapProperty(shipmentAddressCountryIso, nameof(ListTaxClassesWithTaxRatesQuery.ShipmentAddressCountryIso));
        query.ShipmentAddressState = MapProperty(shipmentAddressState, nameof(ListTaxClassesWithTaxRatesQuery.ShipmentAddressState));
        query.BillingAddressVatId = MapProperty(billingAddressVatId, nameof(ListTaxClassesWithTaxRatesQuery.BillingAddressVatId));
        query.BillingAddressCountryIso = MapProperty(billingAddressCountryIso, nameof(ListTaxClassesWithTaxRatesQuery.BillingAddressCountryIso));
        query.BillingAddressState = MapProperty(billingAddressState, nameof(ListTaxClassesWithTaxRatesQuery.BillingAddressState));
        query.SpecialTaxTreatment = MapProperty(specialTaxTreatment, nameof(ListTaxClassesWithTaxRatesQuery.SpecialTaxTreatment));
        query.TaxClasses = MapProperty(taxClasses, nameof(ListTaxClassesWithTaxRatesQuery.TaxClasses));

        // The query carries all the tax context set above; null arguments reach the core handler
        // as null.
        var coreResult = await mediator
            .QueryAsync(query, cancellationToken)
            .ConfigureAwait(false);

        // Adapt maps the whole result in memory; this resolver has no paging or filtering
        // middleware, so every returned item is sent.
        return coreResult.Adapt<IEnumerable<TaxClassWithTaxRate>>(mapper.Config);
    }

    /// <summary>
    /// Queries all tax codes
    /// </summary>
    /// <remarks>
    /// Permission: taxes.read
    /// </remarks>
    [UsePaging]
    [UseProjection]
    [UseFiltering<QueryTaxCodesFilterInputType>]
    [UseSorting<QueryTaxCodesSortInputType>]
    [GraphQLName("QueryTaxCodes")]
    [ReleaseStatus("Stable")]
    [Authorize(Roles = new[] { "system.all", "taxes.read" })]
    public async Task<IQueryable<TaxCode>> QueryTaxCodes(
        [Service] IQueriesMediator mediator,
        [Service] IMapper mapper,
        CancellationToken cancellationToken)
    {
        // As with tax classes, the query takes no arguments and the middleware does the narrowing.
        var query = new QueryTaxCodesQuery();

        var coreResult = await mediator
            .QueryAsync(query, cancellationToken)
            .ConfigureAwait(false);

        // Projects to TaxCode so projection and filtering can be translated along with the query.
        return coreResult.ProjectToType<TaxCode>(mapper.Config);
    }

    /// <summary>
    /// Queries all tax zones with their countries, rates, and rate key assignments
    /// </summary>
    /// <remarks>
    /// Permission: taxes.read
    /// </remarks>
    [UsePaging]
    [UseProjection]
    [UseFiltering<QueryTaxZonesFilterInputType>]
    [UseSorting<QueryTaxZonesSortInputType>]
    [GraphQLName("QueryTaxZones")]
    [ReleaseStatus("Stable")]
    [Authorize(Roles = new[] { "system.all", "taxes.read" })]
    public async Task<IQueryable<TaxZone>> QueryTaxZones(
        [Service] IQueriesMediator mediator,
        [Service] IMapper mapper,
        CancellationToken cancellationToken)
    {
        // No arguments; zones are narrowed only by the middleware on the returned IQueryable.
        var query = new QueryTaxZonesQuery();

        var coreResult = await mediator
            .QueryAsync(query, cancellationToken)
            .ConfigureAwait(false);

        // Projects to TaxZone; the projection middleware selects only the fields a request asks
        // for, including nested countries and rates.
        return coreResult.ProjectToType<TaxZone>(mapper.Config);
    }
}
