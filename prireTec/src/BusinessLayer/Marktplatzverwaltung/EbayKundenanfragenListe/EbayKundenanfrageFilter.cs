namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe
{
    /// <summary>
    /// The criteria of the eBay customer questions list; the list has none of its own (its filter control is in no file),
    /// so it shows every question received.
    /// </summary>
    public class EbayKundenanfrageFilter : FilterBase
    {
    }
}
