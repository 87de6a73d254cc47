/*
 * Converts the Warenpost label type between the stored enum and the view enum, covering
 * InternetmarkeV2 and HarmonizedLabel. Any other value throws ArgumentOutOfRangeException in
 * either direction.
 */
using System;
using prireTec.classes.Models.Shipping.Enum.InternetmarkeV2;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Mapper
{
    public static class WarenpostLabelTypesMapper
    {
        /// <summary>
        /// Each stored label type maps to the view value of the same name.
        /// </summary>
        public static Enums.WarenpostLabelTypes FromDb(WarenpostLabelTypes warenpostLabelSize)
        {
            switch (warenpostLabelSize)
            {
                case WarenpostLabelTypes.InternetmarkeV2:
                    return Enums.WarenpostLabelTypes.InternetmarkeV2;
                case WarenpostLabelTypes.HarmonizedLabel:
                    return Enums.WarenpostLabelTypes.HarmonizedLabel;
            }

            throw new ArgumentOutOfRangeException(nameof(warenpostLabelSize));
        }

        /// <summary>
        /// Reverse of FromDb, so a type that is loaded and saved unchanged keeps its stored value.
        /// </summary>
        public static WarenpostLabelTypes ToDb(Enums.WarenpostLabelTypes warenpostLabelSize)
        {
            switch (warenpostLabelSize)
            {
                case Enums.WarenpostLabelTypes.InternetmarkeV2:
                    return WarenpostLabelTypes.InternetmarkeV2;
                case Enums.WarenpostLabelTypes.HarmonizedLabel:
                    return WarenpostLabelTypes.HarmonizedLabel;
            }

            throw new ArgumentOutOfRangeException(nameof(warenpostLabelSize));
        }
    }
}
