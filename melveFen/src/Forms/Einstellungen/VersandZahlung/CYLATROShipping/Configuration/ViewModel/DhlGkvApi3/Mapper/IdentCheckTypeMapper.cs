/*
 * Converts ident-check types between the settings enum and the stored enum of the shipping
 * configuration model, pairing IdentCheck with IdentCheck and Alterssichtpruefung with AgeCheck.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Mapper
{
    public static class IdentCheckTypeMapper
    {
        public static prireTec.classes.Models.Shipping.Enum.DhlGkvApi3.IdentCheckType ToDb(IdentCheckType type)
        {
            switch (type)
            {
                case IdentCheckType.IdentCheck:
                    return prireTec.classes.Models.Shipping.Enum.DhlGkvApi3.IdentCheckType.IdentCheck;

                case IdentCheckType.Alterssichtpruefung:
                    return prireTec.classes.Models.Shipping.Enum.DhlGkvApi3.IdentCheckType.AgeCheck;

                // Any value other than the two named members, such as an integer cast to the enum,
                // throws instead of falling back to a default.
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        public static IdentCheckType FromDb(prireTec.classes.Models.Shipping.Enum.DhlGkvApi3.IdentCheckType type)
        {
            switch (type)
            {
                case prireTec.classes.Models.Shipping.Enum.DhlGkvApi3.IdentCheckType.IdentCheck:
                    return IdentCheckType.IdentCheck;

                case prireTec.classes.Models.Shipping.Enum.DhlGkvApi3.IdentCheckType.AgeCheck:
                    return IdentCheckType.Alterssichtpruefung;

                // Any stored value other than IdentCheck or AgeCheck throws, so both switches need
                // a case whenever a member is added to either enum.
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }
    }
}
