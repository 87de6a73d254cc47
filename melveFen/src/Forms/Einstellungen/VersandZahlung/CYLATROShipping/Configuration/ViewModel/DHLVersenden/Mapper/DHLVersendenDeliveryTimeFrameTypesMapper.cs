/*
 * Translates delivery time frame values one to one between the settings view-model enum and the
 * stored shipping enum. FromDb is used when reading a stored value and ToDb when writing one back.
 * Both directions match members by identical name, so each listed member has exactly one
 * counterpart in the other enum, and FromDb(ToDb(x)) returns x for every listed member. Any value
 * not listed, such as an integer cast to the enum, throws ArgumentOutOfRangeException rather than
 * being mapped to None.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums;
using DbDHLVersendenModels = prireTec.classes.Models.Shipping.Enum.DHLVersenden;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Mapper
{
    public static class DHLVersendenDeliveryTimeFrameTypesMapper
    {
        /// <summary>
        /// Example: a stored Item14001600 comes back as the view-model Item14001600. None maps to
        /// None, so a setting without a time frame loads as an explicit value rather than failing.
        /// </summary>
        public static DHLVersendenDeliveryTimeFrameTypes FromDb(DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType dhlVersendenDeliveryTimeFrameTypes)
        {
            switch (dhlVersendenDeliveryTimeFrameTypes)
            {
                case DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item10001200:
                    return DHLVersendenDeliveryTimeFrameTypes.Item10001200;

                case DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item12001400:
                    return DHLVersendenDeliveryTimeFrameTypes.Item12001400;

                case DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item14001600:
                    return DHLVersendenDeliveryTimeFrameTypes.Item14001600;

                case DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item16001800:
                    return DHLVersendenDeliveryTimeFrameTypes.Item16001800;

                case DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item18002000:
                    return DHLVersendenDeliveryTimeFrameTypes.Item18002000;

                case DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item19002100:
                    return DHLVersendenDeliveryTimeFrameTypes.Item19002100;

                case DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.None:
                    return DHLVersendenDeliveryTimeFrameTypes.None;

                // If a member is added to the stored enum without a case here, loading that value
                // throws, so both switches must be extended together.
                default:
                    throw new ArgumentOutOfRangeException(nameof(dhlVersendenDeliveryTimeFrameTypes));
            }
        }

        /// <summary>
        /// Mirror of FromDb, with the same cases in the opposite direction; keep the two in step so
        /// that saving and reloading a setting gives back the same member.
        /// </summary>
        public static DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType ToDb(DHLVersendenDeliveryTimeFrameTypes dhlVersendenDeliveryTimeFrameTypes)
        {
            switch (dhlVersendenDeliveryTimeFrameTypes)
            {
                case DHLVersendenDeliveryTimeFrameTypes.Item10001200:
                    return DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item10001200;

                case DHLVersendenDeliveryTimeFrameTypes.Item12001400:
                    return DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item12001400;

                case DHLVersendenDeliveryTimeFrameTypes.Item14001600:
                    return DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item14001600;

                case DHLVersendenDeliveryTimeFrameTypes.Item16001800:
                    return DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item16001800;

                case DHLVersendenDeliveryTimeFrameTypes.Item18002000:
                    return DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item18002000;

                case DHLVersendenDeliveryTimeFrameTypes.Item19002100:
                    return DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.Item19002100;

                case DHLVersendenDeliveryTimeFrameTypes.None:
                    return DbDHLVersendenModels.DHLVersendenDeliveryTimeFrameType.None;

                default:
                    throw new ArgumentOutOfRangeException(nameof(dhlVersendenDeliveryTimeFrameTypes));
            }
        }
    }
}
