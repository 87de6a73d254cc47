using System;

namespace CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking
{
    /// <summary>
    /// A status update of a package from its carrier.
    /// </summary>
    public class TrackingStateDto
    {
        public DateTime? Zeitstempel { get; set; }

        public TrackingStatus Status { get; set; }

        public string TrackingStatusExtern { get; set; }

        public string Location { get; set; }

        public string Message { get; set; }
    }
}
