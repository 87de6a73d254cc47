using System;
using CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking;

namespace prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket
{
    /// <summary>
    /// Eine Statusmeldung des Versanddienstleisters zu einem Paket (Shipping.tTrackingState), wie die Sendungsverfolgung sie
    /// ablegt.
    /// </summary>
    public class CylatroTrackingDetail
    {
        public int kState { get; set; }

        public DateTime? Zeitstempel { get; set; }

        public TrackingStatus Status { get; set; }

        public string Location { get; set; }

        public string Message { get; set; }

        public string TrackingStatusExtern { get; set; }
    }
}
