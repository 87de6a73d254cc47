using System;

namespace prireTec.DbaLayer.TorveTo.Entity
{
    /// <summary>
    /// One packed order of the fulfilment network with its shipping and price, as the pack list (<c>PacksItem</c>) shows it.
    /// </summary>
    public class PacksEntity
    {
        public DateTime? Versanddatum { get; set; }

        public string Bestellnr { get; set; }

        public int kBestellung { get; set; }

        public int? Monat { get; set; }

        public int? Jahr { get; set; }

        public int kKunde { get; set; }

        public int kLieferant { get; set; }

        public string cNachname { get; set; }

        public string Verpackung { get; set; }

        public string Versandart { get; set; }

        public decimal Versandkosten { get; set; }

        public decimal? Preis { get; set; }

        public decimal PreisOhneVersand { get; set; }
    }
}
