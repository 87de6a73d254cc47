/*
 * Holds one tracking message for a parcel as settable values. It is tied to its parcel by
 * kVersand, the key that CylatroTrackingMessageFilter selects by.
 */
using System;
using CYLATRO.Wawi.TrackAndTrace.Contracts.Data;

namespace prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket
{
    /// <summary>
    /// Eine Meldung der Sendungsverfolgung zu einem Paket (Shipping.tTrackingMessage).
    /// </summary>
    public class CylatroTrackingMessage
    {
        public int kVersand { get; set; }

        /// <summary>
        /// Not nullable, unlike CylatroTrackingDetail.Zeitstempel.
        /// </summary>
        public DateTime Zeitstempel { get; set; }

        public TrackingMessageStatus Type { get; set; }

        public string Code { get; set; }

        public TrackingMessageSource MessageSource { get; set; }

        public string Message { get; set; }
    }
}
