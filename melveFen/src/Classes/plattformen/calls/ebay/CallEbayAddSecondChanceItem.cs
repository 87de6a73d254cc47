/*
 * Builds the call that offers listing ItemID to bidder RecipientBidderUserID. The constructor sets
 * the endpoint, the response mode and four post variables, and WorkOnResult accepts the reply.
 */
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;
using melveFen.Classes.Ebay;
using melveFen.Classes.Marktplatzverwaltung.Ebay;

namespace melveFen.Classes.plattformen.calls.ebay
{
    public class CallEbayAddSecondChanceItem : EbayCall
    {
        public CallEbayAddSecondChanceItem(cylatroEbay_user oEbayUser, string Duration, string ItemID, string RecipientBidderUserID, string SellerMessage, IPlattformAbgleichOptionen plattformAbgleichOptionen, ICallDebugSession callDebugSession) : base(
            oEbayUser, callDebugSession, plattformAbgleichOptionen)
        {
            // Unlike the add-item call, the endpoint is used as it is, with no server
            // substitution.
            URL = EbayCalls.EbayCallAddSecondChanceItem;
            ResponseMode = 2;
            Callname = "Übergebe Angebot an unterlegenen Bieter";
            // The four arguments are passed unchanged, as post variables with the same names.
            SetPostVar("Duration", Duration);
            SetPostVar("ItemID", ItemID);
            SetPostVar("RecipientBidderUserID", RecipientBidderUserID);
            SetPostVar("SellerMessage", SellerMessage);
        }

        public override bool WorkOnResult()
        {
            // Returns true without looking at the result.
            return true;
        }
    }
}
