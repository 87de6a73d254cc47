using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using DbEnums = prireTec.classes.Models.Shipping.Enum.DhlGkvApi3;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Mapper;

/// <summary>
/// Provides methods to map between database and UI representations of product types.
/// </summary>
public static class ProductTypeMapper
{
    /// <summary>
    /// Converts a UI product type to its corresponding database product type.
    /// </summary>
    /// <param name="productType">The UI product type to convert.</param>
    /// <returns>The corresponding database product type.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the provided product type is not valid.</exception>
    public static DbEnums.Product ToDb(Product productType) =>
        productType switch
        {
            Product.Paket => DbEnums.Product.Paket,
            Product.PaketInternational => DbEnums.Product.PaketInternational,
            Product.Europaket => DbEnums.Product.Europaket,
            Product.PaketConnect => DbEnums.Product.PaketConnect,
            Product.PaketAustria => DbEnums.Product.PaketAustria,
            Product.PaketAustriaInternational => DbEnums.Product.PaketAustriaInternational,
            Product.PaketAustriaConnect => DbEnums.Product.PaketAustriaConnect,
            Product.WarenpostNational => DbEnums.Product.WarenpostNational,
            Product.WarenpostInternational => DbEnums.Product.WarenpostInternational,
            _ => throw new ArgumentOutOfRangeException(nameof(productType))
        };

    /// <summary>
    /// Converts a database product type to its corresponding UI product type.
    /// </summary>
    /// <param name="productType">The database product type to convert.</param>
    /// <returns>The corresponding UI product type.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the provided product type is not valid.</exception>
    public static Product FromDb(DbEnums.Product productType) =>
        productType switch
        {
            DbEnums.Product.Paket => Product.Paket,
            DbEnums.Product.PaketInternational => Product.PaketInternational,
            DbEnums.Product.Europaket => Product.Europaket,
            DbEnums.Product.PaketConnect => Product.PaketConnect,
            DbEnums.Product.PaketAustria => Product.PaketAustria,
            DbEnums.Product.PaketAustriaInternational => Product.PaketAustriaInternational,
            DbEnums.Product.PaketAustriaConnect => Product.PaketAustriaConnect,
            DbEnums.Product.WarenpostNational => Product.WarenpostNational,
            DbEnums.Product.WarenpostInternational => Product.WarenpostInternational,
            _ => throw new ArgumentOutOfRangeException(nameof(productType))
        };
}
