using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using DbEnums = prireTec.classes.Models.Shipping.Enum.DhlGkvApi3;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Mapper;

/// <summary>
/// Provides methods for converting between the UI and database representations of endorsement types.
/// </summary>
public static class EndorsementTypeMapper
{
    /// <summary>
    /// Converts a UI endorsement type to its corresponding database type.
    /// </summary>
    /// <param name="type">The UI endorsement type to convert.</param>
    /// <returns>The corresponding database endorsement type.</returns>
    /// <exception cref="ArgumentOutOfRangeException">
    /// Thrown when the provided <paramref name="type"/> does not match any known endorsement type.
    /// </exception>
    public static DbEnums.EndorsementType ToDb(EndorsementType type) =>
        type switch
        {
            EndorsementType.Immediate => DbEnums.EndorsementType.Immediate,
            EndorsementType.Abandonment => DbEnums.EndorsementType.Abandonment,
            _ => throw new ArgumentOutOfRangeException(nameof(type))
        };

    /// <summary>
    /// Converts a database endorsement type to its corresponding UI type.
    /// </summary>
    /// <param name="type">The database endorsement type to convert.</param>
    /// <returns>The corresponding UI endorsement type.</returns>
    /// <exception cref="ArgumentOutOfRangeException">
    /// Thrown when the provided <paramref name="type"/> does not match any known endorsement type.
    /// </exception>
    public static EndorsementType FromDb(DbEnums.EndorsementType type) =>
        type switch
        {
            DbEnums.EndorsementType.Immediate => EndorsementType.Immediate,
            DbEnums.EndorsementType.Abandonment => EndorsementType.Abandonment,
            _ => throw new ArgumentOutOfRangeException(nameof(type))
        };
}
