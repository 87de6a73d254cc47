/*
 * Converts insurance levels between the persisted enum and the view-model enum, which use the same
 * member names, with one method for each direction. Each switch maps None, UpTo2500 and UpTo25000
 * to their namesakes.
 */
using prireTec.classes.Models.Shipping.Enum.DHLShared;
using System;
using Enums = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Mapper;

public static class DhlInsuranceTypesMapper
{
    public static Enums.DhlInsuranceTypes FromDb(DhlInsuranceTypes dhlInsuranceType)
    {
        switch (dhlInsuranceType)
        {
            case DhlInsuranceTypes.None:
                return Enums.DhlInsuranceTypes.None;

            case DhlInsuranceTypes.UpTo2500:
                return Enums.DhlInsuranceTypes.UpTo2500;

            case DhlInsuranceTypes.UpTo25000:
                return Enums.DhlInsuranceTypes.UpTo25000;

            default:
                // Any value other than the three listed, such as an undefined integer cast to the
                // enum, throws ArgumentOutOfRangeException carrying the parameter name.
                throw new ArgumentOutOfRangeException(nameof(dhlInsuranceType));
        }
    }

    public static DhlInsuranceTypes ToDb(Enums.DhlInsuranceTypes dhlInsuranceType)
    {
        switch (dhlInsuranceType)
        {
            case Enums.DhlInsuranceTypes.None:
                return DhlInsuranceTypes.None;

            case Enums.DhlInsuranceTypes.UpTo2500:
                return DhlInsuranceTypes.UpTo2500;

            case Enums.DhlInsuranceTypes.UpTo25000:
                return DhlInsuranceTypes.UpTo25000;

            default:
                // Same rule in the write direction. FromDb(ToDb(x)) returns x for each of the
                // three members.
                throw new ArgumentOutOfRangeException(nameof(dhlInsuranceType));
        }
    }
}
