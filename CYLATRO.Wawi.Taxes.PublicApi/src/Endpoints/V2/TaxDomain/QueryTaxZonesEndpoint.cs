/*
 * Serves GET /v2/tax-zones as a paged, sortable list of TaxZone DTOs. The optional query-string
 * values bound by the request class drive sorting and paging. The handler asks the queries
 * mediator for an IQueryable of Sdk tax zones and maps it to TaxZone through a Mapster projection.
 * It then orders the result, takes a total count and fetches one page, in that order. The mediator
 * query carries no parameters; every per-request restriction is added on the queryable it returns.
 */
using FastEndpoints;
using FastEndpoints.AspVersioning;

using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Framework.Api.FastEndpoints;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using Mapster;
using MapsterMapper;
using Microsoft.EntityFrameworkCore;
using Sdk = CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Taxes.PublicApi.Endpoints.V2.TaxDomain;

/// <summary>
///     Request for the tax zones query endpoint. Wraps the standard paging and sorting parameters.
/// </summary>
public sealed class QueryTaxZonesRequest
{
    /// <summary>Page number (1-based). Optional; defaults to 1.</summary>
    [QueryParam]
    [BindFrom("pageNumber")]
    [ExampleValue(1)]
    public int? PageNumber { get; set; }

    /// <summary>Page size. Optional; defaults to 100.</summary>
    [QueryParam]
    [BindFrom("pageSize")]
    [ExampleValue(25)]
    public int? PageSize { get; set; }

    /// <summary>Comma-separated sort fields (applied as OrderBy then ThenBy). Optional; defaults to none.</summary>
    [QueryParam]
    [BindFrom("sortBy")]
    public string? SortBy { get; set; }

    /// <summary>True for descending sort, false for ascending. Optional; defaults to false.</summary>
    [QueryParam]
    [BindFrom("sortDescending")]
    [ExampleValue(false)]
    public bool? SortDescending { get; set; }
}

/// <summary>
///     Query for tax zones with nested country assignments, tax rates, and rate key assignments.
///     Paged query. Query parameters: pageNumber (default 1), pageSize (default 100). Sorting via sortBy (comma-separated fields, applied as OrderBy then ThenBy) and sortDescending (default false).
/// </summary>
internal sealed class QueryTaxZonesEndpoint : Endpoint<QueryTaxZonesRequest, PagedList<TaxZone>>
{
    private readonly IQueriesMediator _queriesMediator;
    /// <summary>
    /// Only its Config is read, as the type-mapping configuration for the projection from Sdk tax
    /// zones to TaxZone.
    /// </summary>
    private readonly MapsterMapper.IMapper _mapper;

    public QueryTaxZonesEndpoint(IQueriesMediator queriesMediator, MapsterMapper.IMapper mapper)
    {
        _queriesMediator = queriesMediator;
        _mapper = mapper;
    }

    /// <inheritdoc />
    public override void Configure()
    {
        Get("/v{version:apiVersion}/tax-zones");

        // Ties the {version:apiVersion} route segment to version 2 of the "wawi" version set, so
        // the path resolves to /v2/tax-zones.
        Options(x => x.WithVersionSet("wawi").MapToApiVersion(2));
        // Either role is enough to call this endpoint.
        Roles("system.all", "taxes.read");

        // The false argument keeps the default metadata rather than clearing it. The long
        // description string also appears in Summary, and the two copies must be edited together
        // to stay equal.
        Description(b => b
            .Produces<PagedList<TaxZone>>(200)
            .ProducesProblemDetails(400, "application/problem+json")
            .ProducesProblemDetails(401, "application/problem+json")
            .ProducesProblemDetails(403, "application/problem+json")
            .ProducesProblemDetails(500, "application/problem+json")
            .WithName("TaxDomain_QueryTaxZones")
            .WithTags("Tax")
            .WithDescription(
                $"Query for tax zones with nested country assignments, tax rates, and rate key assignments.{Environment.NewLine}{Environment.NewLine}Paged query. Query parameters: pageNumber (default 1), pageSize (default 100). Sorting via sortBy (comma-separated fields, applied as OrderBy then ThenBy) and sortDescending (default false)."),
            false);

        Summary(s =>
        {
            s.Summary = "Query for tax zones with nested country assignments, tax rates, and rate key assignments.";
            s.Description = $"Query for tax zones with nested country assignments, tax rates, and rate key assignments.{Environment.NewLine}{Environment.NewLine}Paged query. Query parameters: pageNumber (default 1), pageSize (default 100). Sorting via sortBy (comma-separated fields, applied as OrderBy then ThenBy) and sortDescending (default false).";
            s.Response<PagedList<TaxZone>>(200, "Paged result.");
            s.Response(400, "Bad request.");
            s.Response(401, "Unauthorized.");
            s.Response(403, "Forbidden.");
            s.Response(500, "Internal server error.");
        });

        this.ReleaseStatusStable();
    }

    /// <inheritdoc />
    public override async Task HandleAsync(QueryTaxZonesRequest request, CancellationToken cancellationToken)
    {
        var query = new QueryTaxZonesQuery();

        var result = await _queriesMediator.QueryAsync<IQueryable<Sdk::ITaxZone>>(query, cancellationToken)
            .ConfigureAwait(false);

        // Projecting inside the query lets the later ordering, counting and paging refer to
        // TaxZone members and stay in one composed query.
        var projected = result.ProjectToType<TaxZone>(_mapper.Config);

        // The ordering must be applied before Skip/Take, or pages would not follow a defined
        // order. A null sortBy is passed as an empty string and a null sortDescending as false,
        // meaning ascending.
        projected = projected.ApplyOrderBy(request.SortBy ?? string.Empty, request.SortDescending ?? false);

        // Only a supplied value is wrapped in May<int>; an absent one remains NoValue for
        // PagingParameter to resolve. For example, ?pageSize=25 alone yields NoValue for the page
        // number and 25 for the size.
        var pageNumber = May<int>.NoValue;
        if (request.PageNumber.HasValue)
        {
            pageNumber = (May<int>)request.PageNumber.Value;
        }

        var pageSize = May<int>.NoValue;
        if (request.PageSize.HasValue)
        {
            pageSize = (May<int>)request.PageSize.Value;
        }

        var paging = new PagingParameter(pageNumber, pageSize);

        // The total is taken before paging, so it reflects every zone the query returns. Counting
        // and listing are separate EF Core async reads, which require the mediator's queryable to
        // be backed by an EF Core provider.
        var totalItems = await projected.CountAsync(cancellationToken).ConfigureAwait(false);

        var pagedItems = await projected
            .Skip(paging.GetOffset())
            .Take(paging.GetPageSizeOrDefault())
            .ToListAsync(cancellationToken).ConfigureAwait(false);

        // Wraps the fetched page, the full count and the paging values into PagedList<TaxZone>
        // through target-typed new and sends it as a 200 response.
        await Send.OkAsync(new(pagedItems, totalItems, paging), cancellationToken).ConfigureAwait(false);
    }
}
