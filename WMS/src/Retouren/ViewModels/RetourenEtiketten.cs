using System;

namespace WMS.Retouren.ViewModels
{
    /// <summary>
    /// Ein Paket (Retourenetikett) einer Retoure: die Versandart, von Hand eingetragen oder die des Etiketts, und seine
    /// Sendungsnummer.
    /// </summary>
    public class RetourenEtiketten
    {
        public RetourenEtiketten(int kRMRetourenEtikett, string versandart, string trackingId, DateTime erstellt)
        {
            this.kRMRetourenEtikett = kRMRetourenEtikett;
            Versandart = versandart;
            TrackingId = trackingId;
            Erstellt = erstellt;
        }

        public int kRMRetourenEtikett { get; }
        public string Versandart { get; }
        public string TrackingId { get; }
        public DateTime Erstellt { get; }
    }
}
