using System;

namespace prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste
{
    /// <summary>
    /// Ein Paket eines Lieferscheins (dbo.tVersand) mit dem Namen seiner Versandart.
    /// </summary>
    public class LieferscheinpaketBase
    {
        public int kVersand { get; set; }

        public int kLieferschein { get; set; }

        public string cVersandartName { get; set; }

        public decimal fGewicht { get; set; }

        public string cIdentCode { get; set; }

        public DateTime? dErstellt { get; set; }

        public DateTime? dVersendet { get; set; }
    }
}
