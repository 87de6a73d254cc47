namespace prireTec.BusinessLayer.Shopverwaltung
{
    /// <summary>
    /// A position of a faulty shop order (dbo.tInetBestellungPos).
    /// </summary>
    public class OnlineshopFehlerhafteBestellungPosition
    {
        public int? InetBestellungId { get; set; }

        public string Artikelnummer { get; set; }

        public string Name { get; set; }

        public decimal Anzahl { get; set; }

        public decimal VkNetto { get; set; }

        public decimal MwSt { get; set; }

        public decimal VkBrutto { get; set; }

        /// <summary>The position's gross total (quantity times gross price).</summary>
        public decimal BruttoGesamt { get; set; }

        public string Einheit { get; set; }
    }
}
