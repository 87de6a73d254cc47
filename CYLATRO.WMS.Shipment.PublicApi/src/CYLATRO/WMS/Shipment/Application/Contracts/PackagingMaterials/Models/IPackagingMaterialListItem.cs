using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.WMS.Shipment.Application.Contracts.PackagingMaterials.Models;

/// <summary>
/// A packaging material: an article with the packaging-material special type (nSonderTyp = 1).
/// </summary>
public interface IPackagingMaterialListItem
{
    /// <summary>Gets the article (kArtikel).</summary>
    ArtikelKey Id { get; }

    /// <summary>Gets the article number.</summary>
    string Sku { get; }

    /// <summary>Gets the name in the default language.</summary>
    string Name { get; }

    /// <summary>Gets the GTIN.</summary>
    string Gtin { get; }

    /// <summary>Gets the shipping weight in kilograms.</summary>
    decimal ShippingWeight { get; }

    /// <summary>Gets the article weight in kilograms.</summary>
    decimal ItemWeight { get; }

    /// <summary>Gets the shipping methods the packaging material is assigned to.</summary>
    List<VersandartKey> AssignedShippingMethodIds { get; }
}
