using prireTec.classes;

namespace melveFen.Classes.Ebay;

/// <summary>
/// The addresses of the eBay service's calls. The service's servers start at the address of the setting
/// <see cref="GlobalOptions.EazyauctionApiEbayBasepath"/>; an eBay sync may point them at the server that the service
/// names (CallEbaySynchronize.SetCallEaUrls).
/// </summary>
public static class EbayCalls
{
    private static string _eazyauctionUrl;
    private static string _ear1Url;
    private static string _eaw3Url;
    private static string _eaaddmUrl;

    /// <summary>The server of the listing and account calls.</summary>
    public static string EazyauctionUrl
    {
        get => _eazyauctionUrl ?? Basis();
        set => _eazyauctionUrl = value;
    }

    /// <summary>The server of the messages and feedback calls.</summary>
    public static string Ear1Url
    {
        get => _ear1Url ?? Basis();
        set => _ear1Url = value;
    }

    /// <summary>The server of the design template calls.</summary>
    public static string Eaw3Url
    {
        get => _eaw3Url ?? Basis();
        set => _eaw3Url = value;
    }

    /// <summary>The server of the upload of new listings.</summary>
    public static string EaaddmUrl
    {
        get => _eaaddmUrl ?? Basis();
        set => _eaaddmUrl = value;
    }

    /// <summary>#SRV# is the server the listing goes to (the base address of the sync's API, CallEbaySynchronize).</summary>
    public static string EbayCallAddItem => "#SRV#/additem";

    /// <summary>#SRV# is the server of the sync's API: a running listing's changes go there.</summary>
    public static string EbayCallReviseItem => "#SRV#/reviseitem";

    /// <summary>#SRV# is the server of the sync's API: the running listings' new quantities go there.</summary>
    public static string EbayCallReviseInventoryStatus => "#SRV#/reviseinventorystatus";

    /// <summary>The results of the listings uploaded (successes and errors) after the keys last fetched.</summary>
    public static string EbayCallGetAddItemResults => EaaddmUrl + "/additemresults";

    /// <summary>The metadata of an eBay site (categories and shipping services) with their version.</summary>
    public static string EbayCallGetSiteMetas => EazyauctionUrl + "/getsitemetas";

    public static string EbayCallAddSecondChanceItem => EazyauctionUrl + "/addsecondchanceitem";

    public static string EbayCallCheckItemEnded => EazyauctionUrl + "/checkitemended";

    public static string EbayCallEndItem => EazyauctionUrl + "/enditem";

    public static string EbayCallGetMSKUQuantity => EazyauctionUrl + "/getmskuquantity";

    public static string EbayCallRemindCo => EazyauctionUrl + "/remindcheckout";

    public static string EbayCallRespondToBestOffer => EazyauctionUrl + "/respondtobestoffer";

    public static string EbayCallSetAddItemResultsAck => EaaddmUrl + "/additemresultsack";

    public static string EbayCallGetSellerProfiles => EazyauctionUrl + "/getsellerprofiles";

    /// <summary>The running listings of an account, with their descriptions, variations and pictures (the listing import; route chosen).</summary>
    public static string EbayCallGetSellerItems => EazyauctionUrl + "/getselleritems";

    public static string EbayCallGetShippingDiscountProfiles => EazyauctionUrl + "/getshippingdiscountprofiles";

    public static string EbayCallGetCategorySpecifics => EazyauctionUrl + "/getcategoryspecifics";

    public static string EbayCallGetUserMsg => Ear1Url + "/getusermessages";

    public static string EbayCallAckUserMsg => Ear1Url + "/ackusermessages";

    public static string EbayCallSetFeedback => Ear1Url + "/setfeedback";

    public static string EbayCallSendMemberMessage => Ear1Url + "/sendmembermessage";

    public static string EbayCallDeleteTemplate => Eaw3Url + "/deletetemplate";

    public static string EbayCallUploadTemplateFiles => Eaw3Url + "/uploadtemplatefiles";

    /// <summary>The scheduled listing's key is part of the address (a DELETE call).</summary>
    public static string EbayCallDeletePlanning(int kEbayItem) => EazyauctionUrl + "/planning/" + kEbayItem;

    private static string Basis() => GlobalOptions.EazyauctionApiEbayBasepath.TrimEnd('/');
}
