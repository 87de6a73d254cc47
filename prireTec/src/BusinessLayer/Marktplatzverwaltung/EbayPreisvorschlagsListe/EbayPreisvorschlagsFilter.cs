namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe
{
    /// <summary>
    /// The criteria of the eBay price proposals list. Its filter control's criteria (marketplace, account, searches, the
    /// kind of proposal) wait with that control on EbayFilterBase and PreisvorschlagsTyp, which no file declares, so the
    /// list shows every proposal received.
    /// </summary>
    public class EbayPreisvorschlagsFilter : FilterBase
    {
    }
}
