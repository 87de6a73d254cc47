/*
 * Converts DPD predict notification types between the settings view enum and the stored enum of
 * the same name, in both directions. Each switch maps EMail and Sms one to one by member name and
 * throws ArgumentOutOfRangeException for any other value. A member added to either enum therefore
 * needs an arm in both switches before it can round-trip.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD.Enums;
using System;
using dbEnums = prireTec.classes.Models.Shipping.Enum.DPD;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD.Mapper
{
    public static class DPDPredictNotificationTypesMapper
    {
        public static DPDPredictNotificationTypes FromDb(dbEnums.DPDPredictNotificationTypes dpdPredictNotificationType)
        {
            // Matching is by enum member, not numeric value, so an integer cast to the enum that
            // matches neither member reaches the discard arm and throws instead of falling back to
            // a default.
            return dpdPredictNotificationType switch
            {
                dbEnums.DPDPredictNotificationTypes.EMail => DPDPredictNotificationTypes.EMail,
                dbEnums.DPDPredictNotificationTypes.Sms => DPDPredictNotificationTypes.Sms,
                _ => throw new ArgumentOutOfRangeException(nameof(dpdPredictNotificationType))
            };
        }

        public static dbEnums.DPDPredictNotificationTypes ToDb(DPDPredictNotificationTypes dpdPredictNotificationType)
        {
            return dpdPredictNotificationType switch
            {
                DPDPredictNotificationTypes.EMail => dbEnums.DPDPredictNotificationTypes.EMail,
                DPDPredictNotificationTypes.Sms => dbEnums.DPDPredictNotificationTypes.Sms,
                _ => throw new ArgumentOutOfRangeException(nameof(dpdPredictNotificationType))
            };
        }
    }
}
