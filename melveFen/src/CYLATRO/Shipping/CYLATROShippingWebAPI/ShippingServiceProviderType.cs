namespace CYLATRO.Shipping.CYLATROShippingWebAPI
{
    /// <summary>
    /// The carrier whose printer settings a shipping document is printed with; Amazon's labels bought by the seller
    /// (SellerFulfilledPrime) use the printer of their shipping method.
    /// </summary>
    public enum ShippingServiceProviderType
    {
        DEUTSCHE_POST,
        DPD,
        HERMES,
        DHL,
        UPS,
        GENERIC_ADDON_SERVICE,
        GLS,
        LASERSHIP,
        GEODIS,
        TNT,
        FEDEX,
        POST_CROATINA,
        PFS,
        RHENUS,
        GEL,
        KN,
        AMAZON,
        SellerFulfilledPrime
    }
}
