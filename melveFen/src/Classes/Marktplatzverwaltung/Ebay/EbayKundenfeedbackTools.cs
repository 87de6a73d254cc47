/*
 * Looks up the dbo.ebay_item row matching a feedback entry's ItemId to return its kArtikel or
 * kItem value, and supplies the marketplace default eBay mode with bAngeboteKundenfeedback
 * switched on.
 */
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenfeedbackListe;
using melveFen.Classes.Ebay.Helper;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

internal static class EbayKundenfeedbackTools
{
    internal static int GetArtikel(EbayKundenfeedbackBase ebayKundenfeedbackBase)
    {
        // If the scalar doesn't parse as an int, TryParse leaves result at 0, so a missing match
        // yields 0 rather than an exception.
        int.TryParse(DB.getScalar("SELECT dbo.ebay_item.kArtikel FROM dbo.ebay_item WHERE dbo.ebay_item.ItemID = @ItemId", new pelriTix("@ItemId", ebayKundenfeedbackBase.ItemId)), out int result);
        return result;
    }

    internal static int GetEbayItem(EbayKundenfeedbackBase ebayKundenfeedbackBase)
    {
        // Same lookup and 0 fallback as GetArtikel, but reads kItem instead of kArtikel.
        int.TryParse(DB.getScalar("SELECT dbo.ebay_item.kItem FROM dbo.ebay_item WHERE dbo.ebay_item.ItemID = @ItemId", new pelriTix("@ItemId", ebayKundenfeedbackBase.ItemId)), out int result);
        return result;
    }

    internal static EbayHelper.Mode GetEbayMode()
    {
        EbayHelper.Mode marktplatzDefaultEbayMode = EbayGeneralTools.GetMarktplatzDefaultEbayMode();
        // The flag is set on the mode object just fetched, after the default is read.
        marktplatzDefaultEbayMode.bAngeboteKundenfeedback = true;
        return marktplatzDefaultEbayMode;
    }
}
