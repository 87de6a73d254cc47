/*
 * Serves GET /v2/tax-zones as a paged, sortable list. The request class binds optional paging and
 * sort values from the query string. The endpoint gets an IQueryable of tax-code models from the
 * queries mediator, projects it to TaxCode with Mapster, sorts it, counts it and then reads one
 * page. The query object carries no request data, so all sorting and paging are composed here on
 * the returned queryable.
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
///     Request for the tax codes query endpoint. Wraps the standard paging and sorting parameters.
/// </summary>
public sealed class QueryTaxCodesRequest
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
///     Queries all tax codes.
///     Paged query. Query parameters: pageNumber (default 1), pageSize (default 100). Sorting via sortBy (comma-separated fields, applied as OrderBy then ThenBy) and sortDescending (default false).
/// </summary>
internal sealed class QueryTaxCodesEndpoint : Endpoint<QueryTaxCodesRequest, PagedList<TaxCode>>
{
    private readonly IQueriesMediator _queriesMediator;
    /// <summary>
    /// Only its Config is used, to build the projection from the Sdk tax-code model to the TaxCode
    /// response type.
    /// </summary>
    private readonly MapsterMapper.IMapper _mapper;

    public QueryTaxCodesEndpoint(IQueriesMediator queriesMediator, MapsterMapper.IMapper mapper)
    {
        _queriesMediator = queriesMediator;
        _mapper = mapper;
    }

    /// <inheritdoc />
    public override void Configure()
    {
        Get("/v{version:apiVersion}/tax-codes");

        // Fills the route's version segment with API version 2 of the "wawi" version set.
        Options(x => x.WithVersionSet("wawi").MapToApiVersion(2));
        // FastEndpoints admits a caller holding any one of these roles.
        Roles("system.all", "taxes.read");

        // The trailing false keeps the framework's default endpoint metadata. The description text
        // is repeated verbatim in Summary below, so editing one copy leaves the other unchanged.
        Description(b => b
            .Produces<PagedList<TaxCode>>(200)
            .ProducesProblemDetails(400, "application/problem+json")
            .ProducesProblemDetails(401, "application/problem+json")
            .ProducesProblemDetails(403, "application/problem+json")
            .ProducesProblemDetails(500, "application/problem+json")
            .WithName("TaxDomain_QueryTaxCodes")
            .WithTags("Tax")
            .WithDescription(
                $"Queries all tax codes.{Environment.NewLine}{Environment.NewLine}Paged query. Query parameters: pageNumber (default 1), pageSize (default 100). Sorting via sortBy (comma-separated fields, applied as OrderBy then ThenBy) and sortDescending (default false)."),
            false);

        Summary(s =>
        {
            s.Summary = "Queries all tax codes.";
            s.Description = $"Queries all tax codes.{Environment.NewLine}{Environment.NewLine}Paged query. Query parameters: pageNumber (default 1), pageSize (default 100). Sorting via sortBy (comma-separated fields, applied as OrderBy then ThenBy) and sortDescending (default false).";
            s.Response<PagedList<TaxCode>>(200, "Paged result.");
            s.Response(400, "Bad request.");
            s.Response(401, "Unauthorized.");
            s.Response(403, "Forbidden.");
            s.Response(500, "Internal server error.");
        });

        this.ReleaseStatusStable();
    }

    /// <inheritdoc />
    public override async Task HandleAsync(QueryTaxCodesRequest request, CancellationToken cancellationToken)
    {
        var query = new QueryTaxCodesQuery();

        var result = await _queriesMediator.QueryAsync<IQueryable<Sdk::ITaxCode>>(query, cancellationToken)
            .ConfigureAwait(false);

        // The projection becomes part of the query expression, so the sort, count and page steps
        // below work on TaxCode members.
        var projected = result.ProjectToType<TaxCode>(_mapper.Config);

        // Sorting comes before Skip/Take so that each page is cut from an ordered sequence. A
        // missing sortBy becomes an empty string and a missing sortDescending becomes ascending.
        projected = projected.ApplyOrderBy(request.SortBy ?? string.Empty, request.SortDescending ?? false);

        // A parameter left out stays NoValue, so PagingParameter applies its own default; e.g.
        // ?pageNumber=3 without pageSize passes 3 and NoValue.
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

        // The count runs on the sorted but unpaged query, so the total covers all tax codes rather
        // than just this page. CountAsync and ToListAsync are EF Core extensions, so the
        // mediator's queryable must come from an EF Core provider.
        var totalItems = await projected.CountAsync(cancellationToken).ConfigureAwait(false);

        var pagedItems = await projected
            .Skip(paging.GetOffset())
            .Take(paging.GetPageSizeOrDefault())
            .ToListAsync(cancellationToken).ConfigureAwait(false);

        // The target-typed new builds the PagedList<TaxCode> from the page items, the overall
        // total and the paging values, and returns it with status 200.
        await Send.OkAsync(new(pagedItems, totalItems, paging), cancellationToken).ConfigureAwait(false);
    }
}
