/*
 * Serves a versioned, paged and sortable HTTP GET listing of tax classes. Configure registers the
 * route, API version, roles and OpenAPI metadata. HandleAsync sends an empty query through the
 * queries mediator and maps the result to TaxClass with the injected Mapster config. It then sorts
 * the projected query, counts all rows and fetches one page with Skip/Take. The request's nullable
 * query parameters carry the paging and sorting input, and a null value falls back to a default.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.Endpoints.V2.TaxDomain;

using System.Diagnostics.CodeAnalysis;
using FastEndpoints;
using FastEndpoints.AspVersioning;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Framework.Api.FastEndpoints;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using Mapster;
using Microsoft.EntityFrameworkCore;

/// <summary>
/// Request parameters for query tax classes.
/// </summary>
public sealed class QueryTaxClassesRequest
{
    /// <summary>
    /// Gets or sets the page of entities to retrieve.
    /// </summary>
    [FastEndpoints.QueryParam]
    [BindFrom("pageNumber")]
    [ExampleValue(1)]
    public int? PageNumber { get; set; }

    /// <summary>
    /// Gets or sets the page size of entities to retrieve.
    /// </summary>
    [FastEndpoints.QueryParam]
    [BindFrom("pageSize")]
    [ExampleValue(25)]
    public int? PageSize { get; set; }

    /// <summary>
    /// Gets or sets the sorting strategy for the collection of entities (comma-separated field names).
    /// </summary>
    [FastEndpoints.QueryParam]
    [BindFrom("sortBy")]
    public string SortBy { get; set; }

    /// <summary>
    /// Gets or sets whether the collection of entities should be sorted descending.
    /// </summary>
    [FastEndpoints.QueryParam]
    [BindFrom("sortDescending")]
    [ExampleValue(false)]
    public bool? SortDescending { get; set; }
}

/// <summary>
/// Each request goes through a fixed order: query, project, sort, count, then page, and the sorted,
/// projected query is reused for both the count and the page fetch.
/// </summary>
[SuppressMessage("Major Code Smell", "S3253:Constructor injection should be used instead of property injection", Justification = "Properties are filled by ServiceDiscovery automatically")]
[SuppressMessage("Documentation", "PDF005:Endpoint summary is missing.", Justification = "Take summary from OpenAPI/HTTP route documentation comment")]
internal sealed class QueryTaxClassesEndpoint
        : Endpoint<
        QueryTaxClassesRequest,
        PagedList<TaxClass>
    >
{
    /// <summary>
    /// Resolves the tax class query into the repository result that HandleAsync projects and pages.
    /// </summary>
    private readonly IQueriesMediator _queriesMediator;
    /// <summary>
    /// Only its Config is used, and it is passed to ProjectToType so the mapping is applied to the
    /// query itself rather than to loaded objects.
    /// </summary>
    private readonly MapsterMapper.IMapper _mapper;

    /// <summary>
    /// Both dependencies come from the container and are stored without null checks.
    /// </summary>
    public QueryTaxClassesEndpoint(IQueriesMediator queriesMediator, MapsterMapper.IMapper mapper)
    {
        _queriesMediator = queriesMediator;
        _mapper = mapper;
    }

    /// <inheritdoc />
    public override void Configure()
    {
        // The version segment is filled by ASP.NET API versioning, so with MapToApiVersion(2, 0)
        // below the route resolves as /v2/tax-classes.
        Get("/v{version:apiVersion}/tax-classes");
        // Ties the endpoint to the "wawi" version set; without it the {version:apiVersion} route
        // constraint would have no version to match.
        Options(x => x.WithVersionSet("wawi").MapToApiVersion(2, 0));
        // A caller needs either role, not both.
        Roles("system.all", "taxes.read");
        // This long description is written out again in Summary below, so a wording change must be
        // made in both places.
        Description(
            b => b.WithName("TaxDomain_QueryTaxClasses")
                .WithTags("Tax")
                .WithDescription(
                "Queries all tax classes.\n\nPaged query. Query parameters: pageNumber (default 1), pageSize (default 100). Sorting via sortBy (comma-separated fields, applied as OrderBy then ThenBy) and sortDescending (default false).")
                .Produces<PagedList<TaxClass>>(200)
                .ProducesProblemDetails(400, "application/problem+json")
                .ProducesProblemDetails(401, "application/problem+json")
                .ProducesProblemDetails(403, "application/problem+json")
                .ProducesProblemDetails(500, "application/problem+json")
        );
        // Feeds the FastEndpoints Swagger summary; the response codes listed here match the
        // Produces entries above.
        Summary(
            s =>
            {
                s.Summary = "Queries all tax classes.";
                s.Description =
                    "Queries all tax classes.\n\nPaged query. Query parameters: pageNumber (default 1), pageSize (default 100). Sorting via sortBy (comma-separated fields, applied as OrderBy then ThenBy) and sortDescending (default false).";
                s.Response<PagedList<TaxClass>>(200, "Paged result.");
                s.Response(400, "Bad request.");
                s.Response(401, "Unauthorized.");
                s.Response(403, "Forbidden.");
                s.Response(500, "Internal server error.");
            }
        );
        // Framework extension that marks the endpoint's release status as stable.
        this.ReleaseStatusStable();
    }

    /// <inheritdoc />
    public override async Task HandleAsync(QueryTaxClassesRequest request, CancellationToken cancellationToken)
    {
        // The query carries no filters, so the mediator is asked for every tax class, and sorting
        // and paging are applied only afterwards to the returned query.
        var query = new QueryTaxClassesQuery
        {
        };
        // Only the query is awaited here; rows are read later by CountAsync and ToListAsync.
        var repositoryResult = await _queriesMediator.QueryAsync(query, cancellationToken)
                                                  .ConfigureAwait(false);

        // Project from repository DAO (ITaxClass) into public API DTO (TaxClass) using Mapster.
        var projected = repositoryResult.ProjectToType<TaxClass>(_mapper.Config);

        // Apply projected sorting.
        projected = projected.ApplyOrderBy(request.SortBy ?? string.Empty, request.SortDescending ?? false);

        // A missing pageNumber or pageSize becomes May<int>.NoValue, so PagingParameter chooses
        // the default and not zero; for example pageNumber=3 with no pageSize keeps 3 and leaves
        // the size to GetPageSizeOrDefault.
        var pagingInput = new PagingParameter(request.PageNumber.HasValue ? request.PageNumber.Value : May<int>.NoValue, request.PageSize.HasValue ? request.PageSize.Value : May<int>.NoValue);

        // Counts the full sorted set before Skip/Take, so totalItems is the number of all tax
        // classes, not of this page; this costs a second database round trip.
        var totalItems = await projected.CountAsync(cancellationToken).ConfigureAwait(false);
        // Sorting is applied before Skip/Take, so consecutive pages follow the same order; the
        // offset comes from the same pagingInput that sets the page size.
        var pageItems = await projected.Skip(pagingInput.GetOffset())
                                       .Take(pagingInput.GetPageSizeOrDefault())
                               .ToListAsync(cancellationToken)
                               .ConfigureAwait(false);

        // pagingInput is passed on with the items and the total, so the response reports the page
        // number and size that were used.
        await Send.OkAsync(new PagedList<TaxClass>(pageItems, totalItems, pagingInput), cancellationToken)
           .ConfigureAwait(false);
    }
}
