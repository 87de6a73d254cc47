using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// The customer questions list's lookups (named by the marketplace controller, in no file; as the first commit's
/// <see cref="EbayKundenfeedbackTools"/> has them for the ratings): the article and the listing of a question's eBay
/// listing, and the list's mode.
/// </summary>
internal static class EbayKundenanfrageTools
{
    /// <summary>The article of the question's listing; 0 when no listing of the Wawi has its eBay number.</summary>
    internal static int GetArtikel(EbayKundenanfrageBase ebayKundenanfrageBase)
    {
        int.TryParse(DB.getScalar("SELECT dbo.ebay_item.kArtikel FROM dbo.ebay_item WHERE dbo.ebay_item.ItemID = @ItemId", new pelriTix("@ItemId", ebayKundenanfrageBase.ItemId)), out int result);
        return result;
    }

    /// <summary>The question's listing (kItem); 0 when no listing of the Wawi has its eBay number.</summary>
    internal static int GetEbayItem(EbayKundenanfrageBase ebayKundenanfrageBase)
    {
        int.TryParse(DB.getScalar("SELECT dbo.ebay_item.kItem FROM dbo.ebay_item WHERE dbo.ebay_item.ItemID = @ItemId", new pelriTix("@ItemId", ebayKundenanfrageBase.ItemId)), out int result);
        return result;
    }

    internal static EbayHelper.Mode GetEbayMode()
    {
        EbayHelper.Mode marktplatzDefaultEbayMode = EbayGeneralTools.GetMarktplatzDefaultEbayMode();
        marktplatzDefaultEbayMode.bAngeboteKundenanfragen = true;
        return marktplatzDefaultEbayMode;
    }
}
