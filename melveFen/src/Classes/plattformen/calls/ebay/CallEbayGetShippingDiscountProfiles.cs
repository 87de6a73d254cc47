using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using Newtonsoft.Json.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay;

/// <summary>
/// Fetches the shipping discount profiles of an eBay account and puts them in place of the account's rows in
/// ebay_shippingprofiles, which the listing form and the mass change offer.
/// </summary>
public class CallEbayGetShippingDiscountProfiles : EbayCall
{
    public CallEbayGetShippingDiscountProfiles(cylatroEbay_user oEbayUser, ICallDebugSession callDebugSession)
        : base(oEbayUser, callDebugSession)
    {
        URL = EbayCalls.EbayCallGetShippingDiscountProfiles;
        ResponseMode = ResponseModeEnum.CURLRESPONSE_JSON;
        Callname = "Hole Versandrabattregeln von eBay";
    }

    public override bool WorkOnResult()
    {
        // The profiles come as a JSON text in oData, like the other list answers of the service.
        var aProfile = JArray.Parse(new cylatroObject((JObject)oResultJSONObject.Property("oData").Value).GetStringOrDefault("oShippingDiscountProfile_arr", "[]"));

        DB.executeNonQuery("DELETE FROM dbo.ebay_shippingprofiles WHERE kEbayUser = @kEbayUser", new pelriTix("kEbayUser", EbayUser.kEbayuser));
        foreach (JToken oProfil in aProfile)
        {
            new cylatroEbay_shippingprofiles
            {
                kEbayUser = EbayUser.kEbayuser,
                DiscountProfileID = (string)oProfil["DiscountProfileID"],
                DiscountProfileName = (string)oProfil["DiscountProfileName"],
            }.insertInDB();
        }

        return true;
    }
}
