using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using Newtonsoft.Json.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay;

/// <summary>
/// Fetches the item specifics that eBay recommends for a category of the account's marketplace and puts them in place of
/// the category's rows in ebay_xx_is (a name, as a row of ebay_xx_isglobalname, with the number of values it takes),
/// which the listings' specifics are checked against (EbaySpecificRepository).
/// </summary>
public class CallEbayGetCategorySpecifics : EbayCall
{
    private readonly int _nCategoryId;

    public CallEbayGetCategorySpecifics(cylatroEbay_user oEbayUser, int nCategoryId, ICallDebugSession callDebugSession)
        : base(oEbayUser, callDebugSession)
    {
        _nCategoryId = nCategoryId;
        URL = EbayCalls.EbayCallGetCategorySpecifics;
        ResponseMode = ResponseModeEnum.CURLRESPONSE_JSON;
        Callname = "Hole Artikelmerkmale der Kategorie von eBay";
        SetPostVar("SiteID", oEbayUser.SiteId.ToString());
        SetPostVar("CategoryID", nCategoryId.ToString());
    }

    public override bool WorkOnResult()
    {
        // The names come as a JSON text in oData, like the other list answers of the service.
        var aNamen = JArray.Parse(new cylatroObject((JObject)oResultJSONObject.Property("oData").Value).GetStringOrDefault("oNameRecommendation_arr", "[]"));

        DB.executeNonQuery("DELETE FROM dbo.ebay_xx_is WHERE SiteID = @SiteID AND CategoryId = @CategoryId",
            new pelriTix("@SiteID", EbayUser.SiteId), new pelriTix("@CategoryId", _nCategoryId));
        foreach (JToken oName in aNamen)
        {
            string kName = DB.getScalar("SELECT kName FROM dbo.ebay_xx_isglobalname WHERE cName = @cName", new pelriTix("@cName", (string)oName["Name"]));
            if (kName.Length == 0)
            {
                kName = DB.getScalar("INSERT INTO dbo.ebay_xx_isglobalname (cName) OUTPUT INSERTED.kName VALUES (@cName)", new pelriTix("@cName", (string)oName["Name"]));
            }

            DB.executeNonQuery("INSERT INTO dbo.ebay_xx_is (SiteID, CategoryId, kName, nMaxValues) VALUES (@SiteID, @CategoryId, @kName, @nMaxValues)",
                new pelriTix("@SiteID", EbayUser.SiteId), new pelriTix("@CategoryId", _nCategoryId), new pelriTix("@kName", int.Parse(kName)),
                new pelriTix("@nMaxValues", (int?)oName["MaxValues"] ?? 1));
        }

        return true;
    }
}
