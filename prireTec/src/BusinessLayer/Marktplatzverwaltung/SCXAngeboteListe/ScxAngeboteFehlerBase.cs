using System;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe
{
    /// <summary>
    /// A row of the offer error list: an error the channel reported for an offer, with its code, its short and its long
    /// text.
    /// </summary>
    public class ScxAngeboteFehlerBase
    {
        public long kOffer { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }

        public string MessageLong { get; set; }

        public DateTime CreatedAtUtc { get; set; }
    }
}
