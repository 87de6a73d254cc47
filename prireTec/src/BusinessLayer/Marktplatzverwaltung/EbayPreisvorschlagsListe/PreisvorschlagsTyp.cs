namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe
{
    /// <summary>
    /// Which price proposals the list shows: all, those not yet answered with a counter-offer, or those answered with one
    /// (ebay_bestoffer.CounterPrice, which the counter-offer dialog sets). No file names the kinds; they are chosen from
    /// the list's counter-offer columns.
    /// </summary>
    public enum PreisvorschlagsTyp
    {
        Alle = 0,
        OhneGegenvorschlag = 1,
        MitGegenvorschlag = 2
    }
}
