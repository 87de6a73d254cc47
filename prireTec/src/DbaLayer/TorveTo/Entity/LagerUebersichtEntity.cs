using System;

namespace prireTec.DbaLayer.TorveTo.Entity
{
    /// <summary>
    /// A merchant's storage in one month, as its billings charged it (the storage cost positions of the billings that end in
    /// that month): the pieces stored, the bins they took and the costs.
    /// </summary>
    public class LagerUebersichtEntity
    {
        /// <summary>The end of the month's last billing.</summary>
        public DateTime Datum { get; set; }

        public int kLieferant { get; set; }

        public int Monat { get; set; }

        public int Jahr { get; set; }

        public decimal? Bestand { get; set; }

        public decimal? BelegterPlatz { get; set; }

        public decimal? Kosten { get; set; }
    }
}
