/*
 * Serves a versioned GET of packaging materials as a paged, sortable list. HandleAsync turns the
 * bound query parameters into a QueryPackagingMaterialsQuery and gets an IQueryable from the
 * queries mediator. It then projects that to PackagingMaterial with Mapster, sorts it, counts it
 * and takes one page. All of these steps stay inside the query until the two async EF Core calls
 * run it.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.Framework.Api.FastEndpoints;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.WMS.Shipment.Application.Contracts.PackagingMaterials.Queries;
using CYLATRO.WMS.Shipment.Application.Contracts.PackagingMaterials.Models;
using CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment;
using MapsterMapper;
using Mapster;
using FastEndpoints;
using FastEndpoints.AspVersioning;
using Asp.Versioning;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace CYLATRO.WMS.Shipment.PublicApi.Endpoints.V2.Shipment;
/// <summary>
/// Paged read of all packaging materials. Optional <c>shippingMethodId</c> filter.
/// </summary>
internal sealed class QueryPackagingMaterialsEndpoint(
    IQueriesMediator queriesMediator,
    IMapper mapper) : Endpoint<QueryPackagingMaterialsRequest, PagedList<PackagingMaterial>>
{
    public override void Configure()
    {
        Get("/v{version:apiVersion}/wms/packaging-materials");
        Options(x => x.WithVersionSet("wawi").MapToApiVersion(new ApiVersion(2)));
        Roles("system.all", "inventory.read");

        Description(b => b.WithTags("WMS").WithName("Shipment_QueryPackagingMaterials")
            .WithDescription("Delivers a queryable of all packaging materials of the system.\n\nPaged query. Query parameters: pageNumber (default 1), pageSize (default 100). Sorting via sortBy (comma-separated fields, applied as OrderBy then ThenBy) and sortDescending (default false).")
            .Produces<PagedList<PackagingMaterial>>(200).ProducesProblemDetails(400).ProducesProblemDetails(401)
            .ProducesProblemDetails(403).ProducesProblemDetails(500), clearDefaults: false);

        Summary(s =>
        {
            s.Summary = "Delivers a queryable of all packaging materials of the system.";
            s.Description = "Delivers a queryable of all packaging materials of the system.\n\nPaged query. Query parameters: pageNumber (default 1), pageSize (default 100). Sorting via sortBy (comma-separated fields, applied as OrderBy then ThenBy) and sortDescending (default false).";
            s.Response<PagedList<PackagingMaterial>>(200, "Paged result.");
            s.Response(400, "Bad request."); s.Response(401, "Unauthorized."); s.Response(403, "Forbidden."); s.Response(500, "Internal server error.");
        });

        this.ReleaseStatusStable();
    }

    public override async Task HandleAsync(QueryPackagingMaterialsRequest request, CancellationToken cancellationToken)
    {
        var mediatorQuery = new QueryPackagingMaterialsQuery
        {
            ShippingMethodId = mapper.Map<VersandartKey>(request.ShippingMethodId),
        };

        var domainItems = await queriesMediator
            .QueryAsync<IQueryable<IPackagingMaterialListItem>>(mediatorQuery, cancellationToken)
            .ConfigureAwait(false);

        // The projection builds a select expression from the Mapster config instead of loading
        // IPackagingMaterialListItem objects. The later count and page therefore run against the
        // projected shape.
        var projected = domainItems.ProjectToType<PackagingMaterial>(mapper.Config);
        // Sorting comes before Skip and Take so that each page is cut from the sorted sequence. An
        // absent sortBy is passed as an empty string, and an absent sortDescending as false.
        projected = projected.ApplyOrderBy(request.SortBy ?? string.Empty, request.SortDescending ?? false);

        // Each absent parameter becomes May<int>.NoValue, which leaves the default to
        // PagingParameter. For example, pageSize=25 becomes a May<int> holding 25, while no
        // pageSize gives NoValue for GetPageSizeOrDefault to replace.
        var paging = new PagingParameter(
            request.PageNumber.HasValue ? (May<int>)request.PageNumber.Value : May<int>.NoValue,
            request.PageSize.HasValue ? (May<int>)request.PageSize.Value : May<int>.NoValue);
        // The count runs before paging so the total covers every matching row, not just this page.
        // CountAsync and ToListAsync are EF Core operators and need an IQueryable from an EF Core
        // provider.
        var totalItems = await projected.CountAsync(cancellationToken).ConfigureAwait(false);
        var data = await projected.Skip(paging.GetOffset()).Take(paging.GetPageSizeOrDefault())
            .ToListAsync(cancellationToken).ConfigureAwait(false);

        await Send.OkAsync(new PagedList<PackagingMaterial>(data, totalItems, paging), cancellationToken).ConfigureAwait(false);
    }
}
