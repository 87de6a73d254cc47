namespace CYLATRO.ShippingCloud.Core.Contracts
{
    /// <summary>The documents of a shipping cloud account's package, numbered as the packages' stored documents (ShippingDocumentType).</summary>
    public enum ShippingCloudDocumentType
    {
        Label = 0,
        ShippingLabel = 1,
        ReturnLabel = 2,
        CustomsDocument = 3
    }
}
