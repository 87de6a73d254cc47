/*
 * Builds the call that uploads one eBay listing. The constructor fixes the title, the endpoint,
 * the post variables and the item's JSON body, and WorkOnResult reads oData from the reply.
 */
using melveFen.Classes.plattformen.calls.DebugSession;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
using prireTec.classes.solsaTec;
using melveFen.Classes.Ebay;
using melveFen.Classes.Marktplatzverwaltung.Ebay;

namespace melveFen.Classes.plattformen.calls.ebay
{
    public class CallEbayAddItem : EbayCall
    {
        public CallEbayAddItem(cylatroEbay_user oEbayUser, cylatroEbay_item oItem, string cServer, IPlattformAbgleichOptionen plattformAbgleichOptionen, ICallDebugSession callDebugSession) : base(
            oEbayUser, callDebugSession, plattformAbgleichOptionen)
        {
            // Title tokens are replaced before toJSON below, so the uploaded JSON carries the
            // finished title.
            oItem.Title = EbayGrundpreisTools.TokenErsetzen(oItem);

            // The #SRV# placeholder in the endpoint template is replaced by cServer.
            URL = EbayCalls.EbayCallAddItem.Replace("#SRV#", cServer);
            Trace.WriteLine("SRV: " + cServer);
            ResponseMode = 2;
            Callname = "Lade eBay Angebot hoch";
            SetPostVar("kItem", oItem.kItem);
            // WawiVersion is taken from the WV post variable before serializing, so it appears in
            // the uploaded JSON.
            oItem.WawiVersion = GetPostVar("WV");
            GzipFileUpload = oItem.toJSON(true, false);
        }

        public override bool WorkOnResult()
        {
            // The cast expects oData to be a JSON object, and true is returned once it has been
            // read.
            JObject resultJSONObject = (JObject) oResultJSONObject.Property("oData").Value;
            return true;
        }
    }
}
