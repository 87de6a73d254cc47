using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment;
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Queries.QueryPackagingMaterials;
using Mapster;
using MapsterMapper;
using WmsPackagingMaterials = CYLATRO.WMS.Shipment.Application.Contracts.PackagingMaterials;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Queries;

/// <summary>
/// Query functions for the shipment area (packaging materials).
/// </summary>
[ExtendObjectType(OperationType.Query)]
public sealed class ShipmentQueries
{
    /// <summary>
    /// Retrieves all packaging materials of the system — the articles marked with the Wawi packaging-material
    /// special type (nSonderTyp = 1). Each carries its assigned shipping methods.
    /// </summary>
    /// <param name="mediator">The CQRS mediator.</param>
    /// <param name="mapper">The Mapster mapper used to project the packaging-material query results to the DTOs.</param>
    /// <param name="shippingMethodId">
    /// Optional WMS filter on the assigned shipping method (kVersandart) — returns the packaging materials
    /// assigned to that shipping method. Omit (or pass null) to return all packaging materials.
    /// </param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A queryable packaging-material collection.</returns>
    [UsePaging]
    [UseProjection]
    [UseFiltering<QueryPackagingMaterialsFilterInputType>]
    [UseSorting<QueryPackagingMaterialsSortInputType>]
    [GraphQLName("QueryPackagingMaterials")]
    [ReleaseStatus("Stable")]
    [Authorize(Roles = ["system.all", "inventory.read"])]
    public async Task<IQueryable<PackagingMaterial>> QueryPackagingMaterials(
        [Service] IQueriesMediator mediator,
        [Service] IMapper mapper,
        VersandartKey? shippingMethodId,
        CancellationToken cancellationToken)
    {
        // The shipping-method filter is passed to the application query only when given; null
        // means no filter and returns all packaging materials.
        var query = new WmsPackagingMaterials.Queries.QueryPackagingMaterialsQuery
        {
            ShippingMethodId = shippingMethodId is null
                ? null
                : (VersandartKey?)mapper.Map(
                    shippingMethodId,
                    shippingMethodId.GetType(),
                    typeof(WmsPackagingMaterials.Queries.QueryPackagingMaterialsQuery).GetProperty(nameof(WmsPackagingMaterials.Queries.QueryPackagingMaterialsQuery.ShippingMethodId))!.PropertyType),
        };

        // The result stays an IQueryable, so that paging, projection, filtering and sorting are
        // applied to the query as a whole instead of in memory.
        var materials = await mediator
            .QueryAsync<IQueryable<WmsPackagingMaterials.Models.IPackagingMaterialListItem>>(query, cancellationToken)
            .ConfigureAwait(false);

        // The projection uses the mapper's configuration, so the list-item map and the converters
        // registered for the module apply here.
        return materials.ProjectToType<PackagingMaterial>(mapper.Config);
    }
}
