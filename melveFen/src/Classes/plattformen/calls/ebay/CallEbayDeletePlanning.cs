/*
 * Requests deletion of a planned eBay listing and turns the response's success flag into the call
 * result. The listing's key goes into the URL rather than into a post variable. When deletion
 * fails and message boxes are allowed, the first reported error is shown.
 */
using melveFen.Classes.Ebay;
using prireTec;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace melveFen.Classes.plattformen.calls.ebay;

public class CallEbayDeletePlanning : EbayCall
{
    public CallEbayDeletePlanning(
        prireTec.classes.solsaTec.cylatroEbay_user oEbayUser,
        int kEbayItem,
        IPlattformAbgleichOptionen plattformAbgleichOptionen,
        calls.DebugSession.ICallDebugSession callDebugSession
    )
        : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
    {
        this.URL = EbayCalls.EbayCallDeletePlanning(kEbayItem);
        this.ResponseMode = 3;
        this.Callname = "Lösche geplantes eBay Angebot";
        this.CallType = plattformen.calls.CallType.Delete;
    }

    public override bool WorkOnResult()
    {
        // The call result is this flag, and it is returned whether or not a message is shown.
        var bSuccess = (bool)this.oResultJSONObject["successful"];
        if (!bSuccess && this.ShowMessageBoxes)
        {
            this.ShowMessage(
                (string)this.oResultJSONObject["errors"].ToList().First()["message"],
                "eBay",
                MessageBoxButton.OK,
                MessageBoxIcon.Error
            );
        }

        return bSuccess;
    }
}
