/*
 * Requests the ending of a single eBay listing, sending its item ID and an end reason as post
 * variables; the response is accepted without being read.
 */
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.ebay;
using prireTec;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace melveFen.Classes.plattformen.calls.ebay;

public class CallEbayEndItem : EbayCall
{
    public CallEbayEndItem(
        prireTec.classes.solsaTec.cylatroEbay_user oEbayUser,
        string ItemID,
        IPlattformAbgleichOptionen plattformAbgleichOptionen,
        calls.DebugSession.ICallDebugSession callDebugSession,
        string cGrund = "OtherListingError"
    )
        : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
    {
        this.URL = EbayCalls.EbayCallEndItem;
        this.ResponseMode = 2;
        this.Callname = "Beende eBay Angebot";
        this.SetPostVar("ItemID", ItemID);
        // Callers that pass no reason send the default OtherListingError as Grund.
        this.SetPostVar("Grund", cGrund);
    }

    public override bool WorkOnResult()
    {
        return true;
    }
}
