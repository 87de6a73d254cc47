/*
 * Builds an eBay call that posts the highest add-item success and error keys to the
 * acknowledgement endpoint, handing the user, debug session and sync options to the EbayCall base
 * constructor.
 */
#nullable disable
namespace melveFen.Classes.plattformen.calls.ebay;

public class CallEbaySetAddItemResultsAck : EbayCall {

    public CallEbaySetAddItemResultsAck(
        prireTec.classes.solsaTec.cylatroEbay_user oEbayUser,
        long kAddItemSuccessMax,
        long kAddItemErrorMax,
        IPlattformAbgleichOptionen plattformAbgleichOptionen,
        melveFen.Classes.plattformen.calls.DebugSession.ICallDebugSession callDebugSession
    )
        : base(oEbayUser, callDebugSession, plattformAbgleichOptionen) {
        URL = melveFen.Classes.Ebay.EbayCalls.EbayCallSetAddItemResultsAck;
        ResponseMode = 2;
        Callname = "Bestätige Nachrichten";
        SetPostVar("kAddItemSuccessMax", kAddItemSuccessMax);
        SetPostVar("kAddItemErrorMax", kAddItemErrorMax);
    }

    /// <summary>
    /// Returns true without reading anything from the response.
    /// </summary>
    public override bool WorkOnResult() {
        return true;
    }

}
