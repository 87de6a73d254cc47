namespace prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste
{
    /// <summary>
    /// Eine Position eines Lieferscheins (dbo.tLieferscheinPos) mit Artikelnummer und Bezeichnung ihrer Auftragsposition und
    /// der Lieferscheinposition ihres Stücklistenvaters (0: keiner).
    /// </summary>
    public class LieferscheinpositionBase
    {
        public int kLieferscheinPos { get; set; }

        public int kLieferschein { get; set; }

        public int kArtikel { get; set; }

        public int kVaterLieferscheinPos { get; set; }

        public string Artikelnummer { get; set; }

        public string Bezeichnung { get; set; }

        public decimal Anzahl { get; set; }
    }
}
