namespace prireTec.BusinessLayer.Versandverwaltung.Pickliste
{
    /// <summary>
    /// Eine Position einer Pickliste (dbo.tPicklistePos) mit der Artikelnummer und dem Lagerplatz, von dem sie gepickt wird.
    /// </summary>
    public class PicklistenpositionBase
    {
        public int kPicklistePos { get; set; }

        public int kArtikel { get; set; }

        public string Artikelnummer { get; set; }

        public string Warenlagerplatz { get; set; }

        public decimal Anzahl { get; set; }

        public int nStatus { get; set; }
    }
}
