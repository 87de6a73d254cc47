using CYLATRO.Database;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.License.Core.ApplicationServices;
using CYLATRO.WMS.Shipment.Application.Contracts.PackagingMaterials.Models;
using CYLATRO.WMS.Shipment.Application.Contracts.PackagingMaterials.Queries;
using CYLATRO.WMS.Shipment.Application.Licensing;

namespace CYLATRO.WMS.Shipment.Application.PackagingMaterials.Queries;

/// <summary>
/// Handles <see cref="QueryPackagingMaterialsQuery"/>: an unexecuted query of the packaging materials, once the
/// extended WMS API is licensed.
/// </summary>
internal sealed class QueryPackagingMaterialsQueryHandler(IDatabaseConnection connection, ApiLicenseService licenseService)
    : IQueryHandler<QueryPackagingMaterialsQuery, IQueryable<IPackagingMaterialListItem>>
{
    /// <inheritdoc />
    public Task<IQueryable<IPackagingMaterialListItem>> HandleAsync(QueryPackagingMaterialsQuery query, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(query);
        licenseService.EnsureWmsExtendedApiLicensed();

        // The context is not disposed here: the caller runs the query after this returns. It opens and closes its
        // own connection per query.
        var context = ShipmentDbContext.Create(connection.ConnectionString);
        return Task.FromResult<IQueryable<IPackagingMaterialListItem>>(context.PackagingMaterials(query.ShippingMethodId));
    }
}
