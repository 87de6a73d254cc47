/*
 * Builds the request that checks whether a set of eBay listings has ended, sending all item IDs in
 * one post variable; the response is accepted without being read.
 */
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.ebay;
using prireTec;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace melveFen.Classes.plattformen.calls.ebay;

public class CallEbayCheckItemEnded : EbayCall
{
    public CallEbayCheckItemEnded(
        prireTec.classes.solsaTec.cylatroEbay_user oEbayUser,
        string[] ItemIDs,
        IPlattformAbgleichOptionen plattformAbgleichOptionen,
        calls.DebugSession.ICallDebugSession callDebugSession
    )
        : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
    {
        this.URL = EbayCalls.EbayCallCheckItemEnded;

        this.ResponseMode = 2;
        this.Callname = "Prüfe Angebotlaufzeiten";
        // The IDs go one per line, so IDs 11 and 22 are posted as 11, a newline, then 22; an empty
        // array posts an empty string.
        this.SetPostVar("items", string.Join("\n", ItemIDs));
    }

    public override bool WorkOnResult()
    {
        return true;
    }
}
