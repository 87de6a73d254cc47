/*
 * Converts tracking statuses between the shipping tracking contract type and Enums.TrackingStatus,
 * with one name-for-name switch in each direction. For the eleven values handled, the two methods
 * are inverses, so ToDb(FromDb(x)) returns x. A status added to either enum needs a case in both
 * switches, or converting it will throw.
 */
using System;
using CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking;

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Mapper
{
    /// <summary>
    /// Static class mapping the stored TrackingStatus (CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking) to the list view's TrackingStatus and vice versa.
    /// </summary>
    public static class TrackingStatusMapper
    {
        /// <summary>
        /// Reads a stored status into the list view's enum; for example, TrackingStatus.Problem
        /// becomes Enums.TrackingStatus.Problem. Matching goes by case label rather than numeric
        /// value, so the two enums may number their members differently.
        /// </summary>
        public static Enums.TrackingStatus FromDb(TrackingStatus trackingStatus)
        {
            switch (trackingStatus)
            {
                case TrackingStatus.Delivered:
                    return Enums.TrackingStatus.Delivered;
                case TrackingStatus.DeliveryCar:
                    return Enums.TrackingStatus.DeliveryCar;
                case TrackingStatus.DestinationParcelCenter:
                    return Enums.TrackingStatus.DestinationParcelCenter;
                case TrackingStatus.Generated:
                    return Enums.TrackingStatus.Generated;
                case TrackingStatus.Info:
                    return Enums.TrackingStatus.Info;
                case TrackingStatus.ManuallySolved:
                    return Enums.TrackingStatus.ManuallySolved;
                case TrackingStatus.OnTheRoad:
                    return Enums.TrackingStatus.OnTheRoad;
                case TrackingStatus.Problem:
                    return Enums.TrackingStatus.Problem;
                case TrackingStatus.StartParcelCenter:
                    return Enums.TrackingStatus.StartParcelCenter;
                case TrackingStatus.Undefined:
                    return Enums.TrackingStatus.Undefined;
                case TrackingStatus.Deregistered:
                    return Enums.TrackingStatus.Deregistered;
                default:
                    // Any value without a case ends here instead of falling back to a default
                    // status, including an integer cast to the enum that names no member.
                    throw new ArgumentOutOfRangeException(nameof(trackingStatus));
            }
        }

        /// <summary>
        /// Mirror of FromDb, used to write a list view status back to the stored form.
        /// </summary>
        public static TrackingStatus ToDb(Enums.TrackingStatus trackingStatus)
        {
            switch (trackingStatus)
            {
                case Enums.TrackingStatus.Delivered:
                    return TrackingStatus.Delivered;
                case Enums.TrackingStatus.DeliveryCar:
                    return TrackingStatus.DeliveryCar;
                case Enums.TrackingStatus.DestinationParcelCenter:
                    return TrackingStatus.DestinationParcelCenter;
                case Enums.TrackingStatus.Generated:
                    return TrackingStatus.Generated;
                case Enums.TrackingStatus.Info:
                    return TrackingStatus.Info;
                case Enums.TrackingStatus.ManuallySolved:
                    return TrackingStatus.ManuallySolved;
                case Enums.TrackingStatus.OnTheRoad:
                    return TrackingStatus.OnTheRoad;
                case Enums.TrackingStatus.Problem:
                    return TrackingStatus.Problem;
                case Enums.TrackingStatus.StartParcelCenter:
                    return TrackingStatus.StartParcelCenter;
                case Enums.TrackingStatus.Undefined:
                    return TrackingStatus.Undefined;
                case Enums.TrackingStatus.Deregistered:
                    return TrackingStatus.Deregistered;
                default:
                    // Fails in the same cases as FromDb, so an unmapped status throws rather than
                    // being stored as Undefined.
                    throw new ArgumentOutOfRangeException(nameof(trackingStatus));
            }
        }
    }
}
