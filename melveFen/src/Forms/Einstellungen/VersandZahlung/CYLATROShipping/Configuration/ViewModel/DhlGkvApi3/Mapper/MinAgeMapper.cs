using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using DbEnums = prireTec.classes.Models.Shipping.Enum.DhlGkvApi3;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Mapper;

/// <summary>
/// Provides methods to map between database and UI representations of minimum age.
/// </summary>
public static class MinAgeMapper
{
    /// <summary>
    /// Converts a database minimum age value to its corresponding UI representation.
    /// </summary>
    /// <param name="minAge">The database minimum age value to convert.</param>
    /// <returns>The corresponding UI minimum age value.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the provided database value is not a valid minimum age.</exception>
    public static IdentCheckMinAge FromDb(DbEnums.MinAge minAge) =>
        minAge switch
        {
            DbEnums.MinAge.None => IdentCheckMinAge.None,
            DbEnums.MinAge.A16 => IdentCheckMinAge.A16,
            DbEnums.MinAge.A18 => IdentCheckMinAge.A18,
            _ => throw new ArgumentOutOfRangeException(nameof(minAge))
        };

    /// <summary>
    /// Converts a UI minimum age value to its corresponding database representation.
    /// </summary>
    /// <param name="minAge">The UI minimum age value to convert.</param>
    /// <returns>The corresponding database minimum age value.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the provided UI value is not a valid minimum age.</exception>
    public static DbEnums.MinAge ToDb(IdentCheckMinAge minAge) =>
        minAge switch
        {
            IdentCheckMinAge.None => DbEnums.MinAge.None,
            IdentCheckMinAge.A16 => DbEnums.MinAge.A16,
            IdentCheckMinAge.A18 => DbEnums.MinAge.A18,
            _ => throw new ArgumentOutOfRangeException(nameof(minAge))
        };
}
