/*
 * Whether bike attributes apply to all eBay sites (0) or to a specific site (1).
 */
namespace melveFen.Classes.Ebay.Helper.MVL;

internal enum EbayBikeAttributeStyle
{
    AllSites = 0,
    SpecificSite = 1
}
