using System;

namespace CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking
{
    /// <summary>
    /// A message of the tracking about a package (kVersand): its type, code, source and text.
    /// </summary>
    public class TrackingMessageDto
    {
        public int kVersand { get; set; }

        public DateTime Zeitstempel { get; set; }

        public int Type { get; set; }

        public string Code { get; set; }

        public int MessageSource { get; set; }

        public string Message { get; set; }
    }
}
