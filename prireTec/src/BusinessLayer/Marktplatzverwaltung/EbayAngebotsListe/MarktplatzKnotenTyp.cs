namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe
{
    /// <summary>
    /// The node of the marketplace window whose eBay listings a list shows.
    /// </summary>
    public enum MarktplatzKnotenTyp
    {
        Vorlagen = 0,
        Einzustellend = 1,
        Laufend = 2,
        NichtLaufend = 3,
        Marketing = 4
    }
}
