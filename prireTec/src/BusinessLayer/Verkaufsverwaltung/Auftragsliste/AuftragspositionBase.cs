namespace prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste
{
    /// <summary>
    /// Eine Position eines Auftrags (Verkauf.tAuftragPosition) in der Positionsliste der Auftragsliste: Artikel, Menge, ihre
    /// Stelle im Auftrag und der Kopf der Stückliste, zu der sie gehört.
    /// </summary>
    public class AuftragspositionBase
    {
        public int kAuftragPosition { get; set; }

        public int kAuftrag { get; set; }

        /// <summary>Der Auftrag der Position kam mit einem Fehler aus der Übernahme (wie <see cref="AuftragBase.IstFehlerhaft"/>).</summary>
        public bool AuftragIstFehlerhaft { get; set; }

        public int kArtikel { get; set; }

        /// <summary>Die Position des Stücklistenkopfs; 0 ohne.</summary>
        public int kAuftragStueckliste { get; set; }

        public string Artikelnummer { get; set; }

        public string Name { get; set; }

        public decimal? Anzahl { get; set; }

        public int Sortierung { get; set; }
    }
}
