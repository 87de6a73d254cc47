/*
 * Builds the addresses of the Amazon gateway calls from one shared base domain. The domain is
 * resolved once, on first read: GlobalOptions.RenvenixDomainAmazon if it is not blank, otherwise a
 * fixed default. The result is cached in a static field, so later changes to that option are not
 * seen unless the setter is used. Each address property joins the current domain and a path at the
 * moment it is read. Setting a new domain therefore changes every address read after that.
 */
using prireTec.classes;

namespace melveFen.Classes.Amazon;

public class AmazonCalls
{
    /// <summary>
    /// Cache shared by all address properties; null or empty means the domain is resolved again on
    /// the next read.
    /// </summary>
    private static string _domain;

    public static string RenvenixDomainAmazon
    {
        get
        {
            // A cached value is returned as is, so GlobalOptions is consulted only while nothing
            // usable has been stored.
            if (!string.IsNullOrEmpty(_domain))
                return _domain;
            // A null, empty or whitespace-only option falls back to the default, and either result
            // is cached.
            _domain = !string.IsNullOrWhiteSpace(GlobalOptions.RenvenixDomainAmazon) ? GlobalOptions.RenvenixDomainAmazon : "https://marketplace-gateway.example";
            return _domain;
        }
        // Overrides the cached domain for all later reads; assigning null or empty makes the next
        // read resolve it from GlobalOptions again.
        set => _domain = value;
    }

    /// <summary>
    /// Computed on every read, so no address is fixed before the domain is known.
    /// </summary>
    public static string AmazonCallInit => RenvenixDomainAmazon + "/init.php";

    public static string AmazonCallGetOrders => RenvenixDomainAmazon + "/holOrders_ab1_0_10.php";

    public static string AmazonCallGetOrderstatus => RenvenixDomainAmazon + "/holOrderStatus.php";

    public static string AmazonCallGetFBALagerbewegung => RenvenixDomainAmazon + "/holFBALagerbewegungen.php";

    public static string AmazonCallGetFBARetourPos => RenvenixDomainAmazon + "/holFBARetourPos.php";

    public static string AmazonCallGetVCSPos => RenvenixDomainAmazon + "/holVCSPos.php";

    public static string AmazonCallGetSettlement => RenvenixDomainAmazon + "/holSettlement.php";

    public static string AmazonCallGetListingsAlt => RenvenixDomainAmazon + "/holListings.php";

    public static string AmazonCallGetListingsFba => RenvenixDomainAmazon + "/holListingsFBA.php";

    public static string AmazonCallGetListingsFbaByRegion => RenvenixDomainAmazon + "/ea/amazon/fba-inventory";

    ///<summary>
    /// /holFeedErrors_ab1000.php
    ///</summary>
    public static string AmazonCallGetFeederrors => RenvenixDomainAmazon + "/holFeedErrors_ab1000.php";

    ///<summary>
    /// /holFeedErrorsVersand.php
    ///</summary>
    public static string AmazonCallGetFeederrorsShipping => RenvenixDomainAmazon + "/holFeedErrorsVersand.php";

    public static string AmazonCallAktiviereUser => RenvenixDomainAmazon + "/aktiviereUser.php";

    public static string AmazonCallSetzeFeed => RenvenixDomainAmazon + "/setzeFeed.php";

    public static string AmazonCallSetzeApa => RenvenixDomainAmazon + "/setzeAPA_ab099895.php";

    public static string AmazonCallAktiviereApa => RenvenixDomainAmazon + "/aktiviereAmarep.php";

    public static string AmazonCallGetApaData => RenvenixDomainAmazon + "/holAPAData.php";

    public static string AmazonCallGetApaHistory => RenvenixDomainAmazon + "/holAPAHistory.php";

    public static string AmazonCallSetzeFbaOutbound => RenvenixDomainAmazon + "/setzeFBAOutbound.php";

    public static string AmazonCallSetzeFbaInboundCreateShipment => RenvenixDomainAmazon + "/setzeFBAInboundCreateShipment.php";

    public static string AmazonCallSetzeFbaInboundCreateShipmentPlan => RenvenixDomainAmazon + "/setzeFBAInboundCreateShipmentPlan.php";

    public static string AmazonCallGetCustomData => RenvenixDomainAmazon + "/ea/amazon/custom";

    /// <summary>
    /// Unlike the other addresses, this one ends with a slash.
    /// </summary>
    public static string AmazonCallGetListings => RenvenixDomainAmazon + "/ea/amazon/listings/";

    public static string AmazonCallIDUSendePDF => RenvenixDomainAmazon + "/ea/amazon/invoice";

    public static string AmazonCallGetVcsLite => RenvenixDomainAmazon + "/ea/amazon/vcs/invoice";

    /// <summary>
    /// Yields the same address as AmazonCallGetVcsLite.
    /// </summary>
    public static string AmazonCallSendeVcsLitePdf => RenvenixDomainAmazon + "/ea/amazon/vcs/invoice";
}
