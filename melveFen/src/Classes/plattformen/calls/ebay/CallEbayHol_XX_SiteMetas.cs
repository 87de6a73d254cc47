using melveFen.Classes.Ebay;
using Newtonsoft.Json.Linq;
using prireTec;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay;

/// <summary>
/// Fetches the metadata of an eBay site (its categories and shipping services) and puts them in place of the site's rows
/// in ebay_xx_categories and ebay_xx_versandarten, each row with the columns the service names; then the site's version
/// of the metadata is kept (ebay_xx_sites.nVersion), which the sync compares with the service's.
/// </summary>
public class CallEbayHol_XX_SiteMetas : EbayCall
{
    private readonly int _siteId;

    public CallEbayHol_XX_SiteMetas(cylatroEbay_user oEbayUser, int siteId)
        : base(oEbayUser, null)
    {
        _siteId = siteId;
        URL = EbayCalls.EbayCallGetSiteMetas;
        ResponseMode = ResponseModeEnum.CURLRESPONSE_JSON;
        Callname = "Hole eBay-Metadaten";
        SetPostVar("SiteID", siteId);
    }

    public override bool WorkOnResult()
    {
        var data = new cylatroObject((JObject)oResultJSONObject.Property("oData").Value);
        var parameter = new pelriTix("SiteID", _siteId);
        DB.executeNonQuery("DELETE FROM dbo.ebay_xx_categories WHERE SiteID = @SiteID", parameter);
        foreach (JObject kategorie in JArray.Parse(data.GetStringOrDefault("oCategory_arr", "[]")))
        {
            Einfuegen(new cylatroEbay_xx_categories(), kategorie);
        }

        DB.executeNonQuery("DELETE FROM dbo.ebay_xx_versandarten WHERE SiteID = @SiteID", new pelriTix("SiteID", _siteId));
        foreach (JObject versandart in JArray.Parse(data.GetStringOrDefault("oShippingService_arr", "[]")))
        {
            Einfuegen(new cylatroEbay_xx_versandarten(), versandart);
        }

        EbaySynchronizeRepository.SetMetaDataVersion(_siteId, data.GetInt32OrDefault("nVersion"));
        return true;
    }

    /// <summary>The service's row with its values, on the site.</summary>
    private void Einfuegen(cylatroObject datensatz, JObject zeile)
    {
        foreach (JProperty wert in zeile.Properties())
        {
            datensatz.set(wert.Name, ((JValue)wert.Value).Value);
        }

        datensatz.set("SiteID", _siteId);
        datensatz.insertInDB();
    }
}
