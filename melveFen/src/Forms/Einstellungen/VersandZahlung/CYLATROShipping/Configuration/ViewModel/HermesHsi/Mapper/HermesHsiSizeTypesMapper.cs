/*
 * Converts Hermes HSI package sizes one to one between the stored enum and the view model's enum,
 * covering XS through XL. Any other value throws ArgumentOutOfRangeException in either direction.
 * A stored size the view enum lacks therefore fails on load instead of being mapped to some
 * default.
 */
using System;
using prireTec.classes.Models.Shipping.Enum.Hermes;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.Mapper
{
    public static class HermesHsiSizeTypesMapper
    {
        /// <summary>
        /// Called by the HSI view model's constructor on the size read from the model.
        /// </summary>
        public static Enums.HermesHsiSizeTypes FromDb(HermesHsiSizeTypes hermesHsiSizeType)
        {
            switch (hermesHsiSizeType)
            {
                case HermesHsiSizeTypes.XS:
                    return Enums.HermesHsiSizeTypes.XS;
                case HermesHsiSizeTypes.S:
                    return Enums.HermesHsiSizeTypes.S;
                case HermesHsiSizeTypes.M:
                    return Enums.HermesHsiSizeTypes.M;
                case HermesHsiSizeTypes.L:
                    return Enums.HermesHsiSizeTypes.L;
                case HermesHsiSizeTypes.XL:
                    return Enums.HermesHsiSizeTypes.XL;
            }

            throw new ArgumentOutOfRangeException(nameof(hermesHsiSizeType));
        }

        /// <summary>
        /// Called by WriteBackValues; since DeterminePackageClass only yields XS to XL, a
        /// recomputed size always finds its case here.
        /// </summary>
        public static HermesHsiSizeTypes ToDb(Enums.HermesHsiSizeTypes hermesHsiSizeType)
        {
            switch (hermesHsiSizeType)
            {
                case Enums.HermesHsiSizeTypes.XS:
                    return HermesHsiSizeTypes.XS;
                case Enums.HermesHsiSizeTypes.S:
                    return HermesHsiSizeTypes.S;
                case Enums.HermesHsiSizeTypes.M:
                    return HermesHsiSizeTypes.M;
                case Enums.HermesHsiSizeTypes.L:
                    return HermesHsiSizeTypes.L;
                case Enums.HermesHsiSizeTypes.XL:
                    return HermesHsiSizeTypes.XL;
            }

            throw new ArgumentOutOfRangeException(nameof(hermesHsiSizeType));
        }
    }
}
