using System;

namespace prireTec.DbaLayer.TorveTo.Entity
{
    /// <summary>
    /// An entry of the fulfilment network's log (dbo.tFulfillmentLog, as 029's FulfillmentNotificationService writes it)
    /// with the numbers and names of the records it names. The log keeps no return or delivery notice: their keys stay
    /// empty.
    /// </summary>
    public class LogbuchEntity
    {
        public int kFulfillmentLog { get; set; }

        public DateTime dTimestamp { get; set; }

        public int nLogLevel { get; set; }

        public int nMessageSource { get; set; }

        public string cMessage { get; set; }

        public string cMessageDetails { get; set; }

        public string cRequestId { get; set; }

        public int? kArtikel { get; set; }

        public string Artikelnummer { get; set; }

        public string Artikelname { get; set; }

        public decimal? AnzahlGebucht { get; set; }

        public int? kLieferschein { get; set; }

        public string cLieferscheinNr { get; set; }

        public int? kKunde { get; set; }

        public string Kundennummer { get; set; }

        public int? kLieferavis { get; set; }

        public string Lieferavisnummer { get; set; }

        public int? kLieferant { get; set; }

        public string FulfillmentLieferant { get; set; }

        public int? kBestellung { get; set; }

        public string Bestellnummer { get; set; }

        public string FulfillmentAuftrag { get; set; }

        public int? kLieferantenBestellung { get; set; }

        public string LieferantenBestellung { get; set; }

        public int? kRmRetoure { get; set; }

        public string Retourennummer { get; set; }

        public int? kWarenlager { get; set; }

        public string FulfillmentLager { get; set; }
    }
}
