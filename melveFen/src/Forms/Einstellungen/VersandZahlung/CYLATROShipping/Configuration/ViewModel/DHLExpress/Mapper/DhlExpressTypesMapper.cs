using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLExpress.Enums;
using DbEnums = prireTec.classes.Models.Shipping.Enum.DHLExpress;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLExpress.Mapper;

/// <summary>
/// Provides methods to map between DHL express types from the UI and database representations.
/// </summary>
public static class DhlExpressTypesMapper
{
    /// <summary>
    /// Converts the database representation of a DHL express type to its corresponding UI representation.
    /// </summary>
    /// <param name="dhlExpressType">The database representation of the DHL express type.</param>
    /// <returns>The UI representation of the DHL express type.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown if the provided database type is not recognized.</exception>
    public static DhlExpressTypes FromDb(DbEnums.DhlExpressTypes dhlExpressType) =>
        dhlExpressType switch
        {
            DbEnums.DhlExpressTypes.Early => DhlExpressTypes.Early,
            DbEnums.DhlExpressTypes.Evening => DhlExpressTypes.Evening,
            DbEnums.DhlExpressTypes.Nine => DhlExpressTypes.Nine,
            DbEnums.DhlExpressTypes.OnTime => DhlExpressTypes.OnTime,
            DbEnums.DhlExpressTypes.Saturday => DhlExpressTypes.Saturday,
            DbEnums.DhlExpressTypes.Sunday => DhlExpressTypes.Sunday,
            DbEnums.DhlExpressTypes.Ten => DhlExpressTypes.Ten,
            DbEnums.DhlExpressTypes.Twelve => DhlExpressTypes.Twelve,
            _ => throw new ArgumentOutOfRangeException(nameof(dhlExpressType))
        };

    /// <summary>
    /// Converts the UI representation of a DHL express type to its corresponding database representation.
    /// </summary>
    /// <param name="dhlExpressType">The UI representation of the DHL express type.</param>
    /// <returns>The database representation of the DHL express type.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown if the provided UI type is not recognized.</exception>
    public static DbEnums.DhlExpressTypes ToDb(DhlExpressTypes dhlExpressType) =>
        dhlExpressType switch
        {
            DhlExpressTypes.Early => DbEnums.DhlExpressTypes.Early,
            DhlExpressTypes.Evening => DbEnums.DhlExpressTypes.Evening,
            DhlExpressTypes.Nine => DbEnums.DhlExpressTypes.Nine,
            DhlExpressTypes.OnTime => DbEnums.DhlExpressTypes.OnTime,
            DhlExpressTypes.Saturday => DbEnums.DhlExpressTypes.Saturday,
            DhlExpressTypes.Sunday => DbEnums.DhlExpressTypes.Sunday,
            DhlExpressTypes.Ten => DbEnums.DhlExpressTypes.Ten,
            DhlExpressTypes.Twelve => DbEnums.DhlExpressTypes.Twelve,
            _ => throw new ArgumentOutOfRangeException(nameof(dhlExpressType))
        };
}
