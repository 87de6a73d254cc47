using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using DbEnums = prireTec.classes.Models.Shipping.Enum.DhlGkvApi3;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Mapper;

/// <summary>
/// Provides mapping between insurance amount and DHL GKV insurance types for database values
/// and UI representations.
/// </summary>
public static class InsuranceAmountToDhlGkvInsuranceTypesMapper
{
    /// <summary>
    /// Maps the insurance amount to the corresponding database DHL GKV insurance type.
    /// Returns <see cref="DbEnums.DhlGkvInsuranceTypes.UpTo25000"/> if the amount equals 25000,
    /// otherwise returns <see cref="DbEnums.DhlGkvInsuranceTypes.UpTo2500"/>.
    /// </summary>
    /// <param name="amount">The insurance amount.</param>
    /// <returns>The corresponding database enum value.</returns>
    public static DbEnums.DhlGkvInsuranceTypes ToDb(decimal amount) =>
        amount == 25000
            ? DbEnums.DhlGkvInsuranceTypes.UpTo25000
            : DbEnums.DhlGkvInsuranceTypes.UpTo2500;

    /// <summary>
    /// Maps the insurance amount to the corresponding UI DHL GKV insurance type.
    /// Returns <see cref="DhlGkvInsuranceTypes.UpTo25000"/> if the amount equals 25000,
    /// otherwise returns <see cref="DhlGkvInsuranceTypes.UpTo2500"/>.
    /// </summary>
    /// <param name="amount">The insurance amount.</param>
    /// <returns>The corresponding UI enum value.</returns>
    public static DhlGkvInsuranceTypes FromDb(decimal amount) =>
        amount == 25000
            ? DhlGkvInsuranceTypes.UpTo25000
            : DhlGkvInsuranceTypes.UpTo2500;
}
