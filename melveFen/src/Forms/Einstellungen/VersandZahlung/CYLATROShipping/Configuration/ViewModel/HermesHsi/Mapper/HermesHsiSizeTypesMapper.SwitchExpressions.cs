using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.Mapper;

/// <summary>
///     Mapper für die HermesHsi Größentypen
/// </summary>
public static class HermesHsiSizeTypesMapper
{
    /// <summary>
    ///     Konvertiert einen Datenbank <see cref="prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes" /> zu einem <see cref="HermesHsiSizeTypes" />
    /// </summary>
    /// <param name="hermesHsiSizeType">Der HermesHsi Größentyp aus der Datenbank</param>
    /// <returns>Der ans Frontend übergebene HermesHsi Größentyp</returns>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public static HermesHsiSizeTypes FromDb(prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes hermesHsiSizeType)
    {
        // The switch matches database members by name, so a member added to the database enum
        // without an arm here lands in the discard arm and throws instead of silently mapping to a
        // wrong size.
        return hermesHsiSizeType switch
        {
            prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes.XS => HermesHsiSizeTypes.XS,
            prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes.S => HermesHsiSizeTypes.S,
            prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes.M => HermesHsiSizeTypes.M,
            prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes.L => HermesHsiSizeTypes.L,
            prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes.XL => HermesHsiSizeTypes.XL,
            _ => throw new ArgumentOutOfRangeException(nameof(hermesHsiSizeType))
        };
    }

    /// <summary>
    ///     Konvertiert einen <see cref="HermesHsiSizeTypes" /> zu einem Datenbank <see cref="prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes" />
    /// </summary>
    /// <param name="hermesHsiSizeType">Der HermesHsi Größentyp aus dem Frontend</param>
    /// <returns>Der in der Datenbank gespeicherte HermesHsi Größentyp</returns>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public static prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes ToDb(HermesHsiSizeTypes hermesHsiSizeType)
    {
        // Mirror of FromDb; both switches must list the same members, otherwise a value that loads
        // fine can fail on save, or the reverse.
        return hermesHsiSizeType switch
        {
            HermesHsiSizeTypes.XS => prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes.XS,
            HermesHsiSizeTypes.S => prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes.S,
            HermesHsiSizeTypes.M => prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes.M,
            HermesHsiSizeTypes.L => prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes.L,
            HermesHsiSizeTypes.XL => prireTec.classes.Models.Shipping.Enum.HermesHSI.HermesHsiSizeTypes.XL,
            _ => throw new ArgumentOutOfRangeException(nameof(hermesHsiSizeType))
        };
    }
}
