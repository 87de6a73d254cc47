/*
 * Converts Hermes package sizes one to one between the stored enum and the view model's own enum
 * of the same name, covering XS through XL. This keeps the view layer on its own type. Any value
 * outside those five cases throws ArgumentOutOfRangeException in either direction instead of being
 * mapped to a default.
 */
using System;
using prireTec.classes.Models.Shipping.Enum.Hermes;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Hermes.Mapper
{
    public static class HermesSizeTypesMapper
    {
        /// <summary>
        /// Used when a configuration is loaded; each stored size returns the view size of the same
        /// name.
        /// </summary>
        public static Enums.HermesSizeTypes FromDb(HermesSizeTypes hermesSizeType)
        {
            switch (hermesSizeType)
            {
                case HermesSizeTypes.XS:
                    return Enums.HermesSizeTypes.XS;
                case HermesSizeTypes.S:
                    return Enums.HermesSizeTypes.S;
                case HermesSizeTypes.M:
                    return Enums.HermesSizeTypes.M;
                case HermesSizeTypes.L:
                    return Enums.HermesSizeTypes.L;
                case HermesSizeTypes.XL:
                    return Enums.HermesSizeTypes.XL;
            }

            throw new ArgumentOutOfRangeException(nameof(hermesSizeType));
        }

        /// <summary>
        /// Reverse of FromDb, used when writing back, so a size loaded and saved unchanged keeps
        /// its stored value.
        /// </summary>
        public static HermesSizeTypes ToDb(Enums.HermesSizeTypes hermesSizeType)
        {
            switch (hermesSizeType)
            {
                case Enums.HermesSizeTypes.XS:
                    return HermesSizeTypes.XS;
                case Enums.HermesSizeTypes.S:
                    return HermesSizeTypes.S;
                case Enums.HermesSizeTypes.M:
                    return HermesSizeTypes.M;
                case Enums.HermesSizeTypes.L:
                    return HermesSizeTypes.L;
                case Enums.HermesSizeTypes.XL:
                    return HermesSizeTypes.XL;
            }

            throw new ArgumentOutOfRangeException(nameof(hermesSizeType));
        }
    }
}
