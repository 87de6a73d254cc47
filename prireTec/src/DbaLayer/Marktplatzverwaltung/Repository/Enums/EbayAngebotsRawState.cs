namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums
{
    /// <summary>
    /// Where an eBay listing stands: the four lists of listings (template, to be listed, running, ended), and the states
    /// the marketplace window hands to its actions (active, being updated).
    /// </summary>
    public enum EbayAngebotsRawState
    {
        Vorlage = 0,
        Einzustellen = 1,
        Laufend = 2,
        NichtLaufend = 3,
        Aktiv = 4,
        WIRD_AKTUALISIERT = 5
    }
}
