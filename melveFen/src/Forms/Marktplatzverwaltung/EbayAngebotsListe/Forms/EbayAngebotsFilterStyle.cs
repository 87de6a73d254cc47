namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    /// <summary>
    /// A group of fields that an eBay listing list adds to its filter control (<see cref="EbayAngebotsListeFilterControl.AddFilterStyle"/>).
    /// </summary>
    public enum EbayAngebotsFilterStyle
    {
        VorlagenName,
        EbayKonto,
        Zustand,
        Name,
        SKUMarketplaceItemID,
        Angeboteinstellungen,
        AngeboteinstellungenLoeschen,
        Abrechnung,
        Fehler,
        Berichtszeitraum,
        NichtLaufend
    }
}
