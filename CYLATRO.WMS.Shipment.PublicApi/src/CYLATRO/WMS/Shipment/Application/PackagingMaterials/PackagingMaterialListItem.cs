using CYLATRO.Data.Contracts.Keys;
using CYLATRO.WMS.Shipment.Application.Contracts.PackagingMaterials.Models;

namespace CYLATRO.WMS.Shipment.Application.PackagingMaterials;

/// <summary>
/// A row of <see cref="ShipmentDbContext.PackagingMaterialsSql"/>.
/// </summary>
internal sealed class PackagingMaterialListItem : IPackagingMaterialListItem
{
    /// <inheritdoc />
    public ArtikelKey Id { get; set; }

    /// <inheritdoc />
    public string Sku { get; set; }

    /// <inheritdoc />
    public string Name { get; set; }

    /// <inheritdoc />
    public string Gtin { get; set; }

    /// <inheritdoc />
    public decimal ShippingWeight { get; set; }

    /// <inheritdoc />
    public decimal ItemWeight { get; set; }

    /// <inheritdoc />
    public List<VersandartKey> AssignedShippingMethodIds { get; set; } = [];
}
