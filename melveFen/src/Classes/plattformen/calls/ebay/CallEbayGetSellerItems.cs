using System.Collections.Generic;
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay;

/// <summary>
/// Fetches the running listings of an eBay account for the listing import (EbayLeecherController): each listing as eBay's
/// Trading API names its fields (ItemID, Title, SKU, SellingStatus, Variations, …), in oData's oItem_arr as the other list
/// answers of the service come. No file names this call or its answer: its route and the array's name are chosen.
/// </summary>
public class CallEbayGetSellerItems : EbayCall
{
    public CallEbayGetSellerItems(cylatroEbay_user oEbayUser, ICallDebugSession callDebugSession)
        : base(oEbayUser, callDebugSession)
    {
        URL = EbayCalls.EbayCallGetSellerItems;
        ResponseMode = ResponseModeEnum.CURLRESPONSE_JSON;
        Callname = "Hole laufende Angebote von eBay";
    }

    /// <summary>The listings of the answer, as new rows of ebay_mapitem of the account (not yet saved).</summary>
    public List<cylatroEbay_mapitem> Angebote { get; } = new List<cylatroEbay_mapitem>();

    public override bool WorkOnResult()
    {
        var aAngebote = JArray.Parse(new cylatroObject((JObject)oResultJSONObject.Property("oData").Value).GetStringOrDefault("oItem_arr", "[]"));
        foreach (JObject oAngebot in aAngebote.Children<JObject>())
        {
            Angebote.Add(new cylatroEbay_mapitem
            {
                kEbayuser = EbayUser.kEbayuser,
                ItemID = (string)oAngebot["ItemID"],
                cJSON = oAngebot.ToString(Formatting.None),
            });
        }

        return true;
    }
}
