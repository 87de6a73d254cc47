using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using DbEnums = prireTec.classes.Models.Shipping.Enum.DhlGkvApi3;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Mapper;

/// <summary>
/// Provides methods for converting between UI and database representations of personal delivery instructions.
/// </summary>
public static class PersonenbezogeneZustellvorgabenTypeMapper
{
    /// <summary>
    /// Converts a UI representation of the personal delivery instruction type to its corresponding database representation.
    /// </summary>
    /// <param name="type">The UI representation of the personal delivery instruction type.</param>
    /// <returns>The corresponding database representation of the personal delivery instruction type.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the provided type is not a valid value.</exception>
    public static DbEnums.PersonenbezogeneZustellvorgabenType ToDb(PersonenbezogeneZustellvorgabenType type) =>
        type switch
        {
            PersonenbezogeneZustellvorgabenType.IdentCheck => DbEnums.PersonenbezogeneZustellvorgabenType.IdentCheck,
            PersonenbezogeneZustellvorgabenType.Alterssichtpruefung => DbEnums.PersonenbezogeneZustellvorgabenType.Alterssichtpruefung,
            PersonenbezogeneZustellvorgabenType.PersoenlicheUebergabe => DbEnums.PersonenbezogeneZustellvorgabenType.PersoenlicheUebergabe,
            PersonenbezogeneZustellvorgabenType.EmpfaengerUnterschrift => DbEnums.PersonenbezogeneZustellvorgabenType.EmpfaengerUnterschrift,
            _ => throw new ArgumentOutOfRangeException(nameof(type))
        };

    /// <summary>
    /// Converts a database representation of a personal delivery instruction type to its corresponding UI representation.
    /// </summary>
    /// <param name="type">The database representation of the personal delivery instruction type.</param>
    /// <returns>The corresponding UI representation of the personal delivery instruction type.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the provided type is not a valid value.</exception>
    public static PersonenbezogeneZustellvorgabenType FromDb(DbEnums.PersonenbezogeneZustellvorgabenType type) =>
        type switch
        {
            DbEnums.PersonenbezogeneZustellvorgabenType.IdentCheck => PersonenbezogeneZustellvorgabenType.IdentCheck,
            DbEnums.PersonenbezogeneZustellvorgabenType.Alterssichtpruefung => PersonenbezogeneZustellvorgabenType.Alterssichtpruefung,
            DbEnums.PersonenbezogeneZustellvorgabenType.PersoenlicheUebergabe => PersonenbezogeneZustellvorgabenType.PersoenlicheUebergabe,
            DbEnums.PersonenbezogeneZustellvorgabenType.EmpfaengerUnterschrift => PersonenbezogeneZustellvorgabenType.EmpfaengerUnterschrift,
            _ => throw new ArgumentOutOfRangeException(nameof(type))
        };
}
