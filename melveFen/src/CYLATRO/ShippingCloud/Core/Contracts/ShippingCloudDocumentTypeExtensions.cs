using prireTec.classes.Models.Shipping.Enum;

namespace CYLATRO.ShippingCloud.Core.Contracts
{
    /// <summary>Converts the document types of the packages' stored documents to those of the shipping cloud.</summary>
    public static class ShippingCloudDocumentTypeExtensions
    {
        /// <summary>The cloud's document type of the same number; null (all documents) stays null, as does a type the cloud has not.</summary>
        public static ShippingCloudDocumentType? ParseShippingDocumentTypeToShippingCloudDocumentType(this ShippingDocumentType? documentType)
        {
            return documentType is >= ShippingDocumentType.Label and <= ShippingDocumentType.CustomsDocument ? (ShippingCloudDocumentType)documentType.Value : null;
        }
    }
}
