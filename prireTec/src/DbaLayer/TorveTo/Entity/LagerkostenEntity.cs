using System;

namespace prireTec.DbaLayer.TorveTo.Entity
{
    /// <summary>
    /// An article's storage in the fulfilment network on one day with its costs, as the per-article storage list
    /// (<c>LagerItem</c>) shows it.
    /// </summary>
    public class LagerkostenEntity
    {
        public DateTime Datum { get; set; }

        public int kArtikel { get; set; }

        public string cArtNr { get; set; }

        public string cLiefArtNr { get; set; }

        public decimal fLagerBestand { get; set; }

        public decimal Kubikmeter { get; set; }

        public decimal KubikmeterGesamt { get; set; }

        public decimal PreisProM3 { get; set; }

        public decimal LagergebührProTag { get; set; }

        public int Monat { get; set; }

        public int Jahr { get; set; }

        public string Firma { get; set; }

        public int kLieferant { get; set; }
    }
}
