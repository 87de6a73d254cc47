namespace CYLATRO.Data.Contracts.TransferObjects.Shipping
{
    /// <summary>
    /// The carrier that stored printer settings of shipping documents belong to. No file gives the stored numbers: they
    /// follow the order here, the order of the printer configuration's mapper.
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
        KN
    }
}
