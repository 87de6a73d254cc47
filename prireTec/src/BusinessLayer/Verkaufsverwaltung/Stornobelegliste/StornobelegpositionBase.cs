namespace prireTec.BusinessLayer.Verkaufsverwaltung.Stornobelegliste
{
    /// <summary>
    /// Eine Position eines Stornobelegs in der Stornobelegliste der Verkaufsverwaltung, mit ihren Vätern in der Stückliste
    /// und in der Konfiguration (0: keiner).
    /// </summary>
    public class StornobelegpositionBase
    {
        public int kStornobelegPos { get; set; }

        public int kArtikel { get; set; }

        public int kStücklistenVater { get; set; }

        public int kKonfigurationsVater { get; set; }

        public string Artikelnummer { get; set; }

        public string Beschreibung { get; set; }

        public decimal? Anzahl { get; set; }

        public decimal? VKNetto { get; set; }

        public decimal? MwSt { get; set; }

        public decimal? VKBrutto { get; set; }

        public string ExterneAuftragsnummer { get; set; }
    }
}
