/*
 * Converts the SixteenOrEighteen choice between the persisted enum and the view-model enum of the
 * same name; the Enums alias tells the two apart.
 */
using prireTec.classes.Models.Shipping.Enum.DHLVersenden;
using System;

using Enums = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Mapper;

public static class SixteenOrEighteenMapper
{
    /// <summary>
    /// Only Sixteen and Eighteen are mapped and there is no None case, so any other value throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static Enums.SixteenOrEighteen FromDb(SixteenOrEighteen sixteenOrEighteen)
    {
        switch (sixteenOrEighteen)
        {
            case SixteenOrEighteen.Sixteen:
                return Enums.SixteenOrEighteen.Sixteen;

            case SixteenOrEighteen.Eighteen:
                return Enums.SixteenOrEighteen.Eighteen;

            default:
                throw new ArgumentOutOfRangeException(nameof(sixteenOrEighteen));
        }
    }

    /// <summary>
    /// Inverse of FromDb: ToDb(FromDb(Eighteen)) is Eighteen.
    /// </summary>
    public static SixteenOrEighteen ToDb(Enums.SixteenOrEighteen sixteenOrEighteen)
    {
        switch (sixteenOrEighteen)
        {
            case Enums.SixteenOrEighteen.Sixteen:
                return SixteenOrEighteen.Sixteen;

            case Enums.SixteenOrEighteen.Eighteen:
                return SixteenOrEighteen.Eighteen;

            default:
                throw new ArgumentOutOfRangeException(nameof(sixteenOrEighteen));
        }
    }
}
