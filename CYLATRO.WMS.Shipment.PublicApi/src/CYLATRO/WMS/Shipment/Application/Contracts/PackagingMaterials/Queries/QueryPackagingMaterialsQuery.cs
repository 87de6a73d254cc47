using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.WMS.Shipment.Application.Contracts.PackagingMaterials.Models;

namespace CYLATRO.WMS.Shipment.Application.Contracts.PackagingMaterials.Queries;

/// <summary>
/// Queries the packaging materials, optionally only those assigned to a shipping method.
/// </summary>
public sealed class QueryPackagingMaterialsQuery : IQuery<IQueryable<IPackagingMaterialListItem>>
{
    /// <summary>Gets or sets the shipping method filter; null returns all packaging materials.</summary>
    public VersandartKey ShippingMethodId { get; set; }
}
