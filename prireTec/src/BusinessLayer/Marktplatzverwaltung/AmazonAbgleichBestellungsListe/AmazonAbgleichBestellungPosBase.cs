using System;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe
{
    /// <summary>
    /// A position of an Amazon order to update: a position of pf_amazon_bestellungpos with the columns the first commit's
    /// old orders list shows of it (Forms/Amazon/PlattformVerwaltung/AmazonBestellungen, its position list) and how much of
    /// it is shipped (pf_amazon_bestellung_versand); its key (<c>Id</c>) is the position's.
    /// </summary>
    public class AmazonAbgleichBestellungPosBase : BusinessBase<int>
    {
        public int AmazonBestellungId { get; set; }

        public string Name { get; set; }

        public string ArtNr { get; set; }

        public int QuantityPurchased { get; set; }

        /// <summary>The position's price for one piece, rounded to cents, as the old list computes it.</summary>
        public decimal Einzelpreis { get; set; }

        /// <summary>0 not shipped, 1 partly shipped, 2 shipped (the old list's numbers).</summary>
        public int VersandStatus { get; set; }

        public string Carrier { get; set; }

        public string TrackingNumber { get; set; }

        public DateTime? EstimatedArrivalDate { get; set; }

        public string FulfillmentCenterId { get; set; }

        public string FulfillmentChannel { get; set; }

        public int? ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public decimal? GeschenkverpackungKosten { get; set; }

        public string GeschenkverpackungTyp { get; set; }

        public string Grusstext { get; set; }
    }
}
