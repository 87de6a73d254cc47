using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using Newtonsoft.Json.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay;

/// <summary>
/// Fetches the seller profiles (payment, return and shipping policies) of an eBay account and puts them in place of the
/// account's rows in ebay_userprofile, which the listing form offers.
/// </summary>
public class CallEbayGetSellerProfiles : EbayCall
{
    public CallEbayGetSellerProfiles(cylatroEbay_user oEbayUser, ICallDebugSession callDebugSession)
        : base(oEbayUser, callDebugSession)
    {
        URL = EbayCalls.EbayCallGetSellerProfiles;
        ResponseMode = ResponseModeEnum.CURLRESPONSE_JSON;
        Callname = "Hole Verkäuferprofile von eBay";
    }

    public override bool WorkOnResult()
    {
        // The profiles come as a JSON text in oData, like the other list answers of the service.
        var aProfile = JArray.Parse(new cylatroObject((JObject)oResultJSONObject.Property("oData").Value).GetStringOrDefault("oSellerProfile_arr", "[]"));

        DB.executeNonQuery("DELETE FROM dbo.ebay_userprofile WHERE kEbayUser = @kEbayUser", new pelriTix("kEbayUser", EbayUser.kEbayuser));
        foreach (JToken oProfil in aProfile)
        {
            new cylatroEbay_userprofile
            {
                kEbayUser = EbayUser.kEbayuser,
                ProfileID = (string)oProfil["ProfileID"],
                ProfileName = (string)oProfil["ProfileName"],
                ProfileType = (string)oProfil["ProfileType"],
            }.insertInDB();
        }

        return true;
    }
}
