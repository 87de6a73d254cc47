namespace prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungsliste
{
    /// <summary>
    /// Eine Position einer Rechnung (Rechnung.tRechnungPosition) in der Positionsliste der Rechnungsliste: Artikel und Menge.
    /// </summary>
    public class RechnungspositionBase
    {
        public int kRechnungPosition { get; set; }

        public int kArtikel { get; set; }

        public string Artikelnummer { get; set; }

        public string Name { get; set; }

        public decimal? Anzahl { get; set; }
    }
}
