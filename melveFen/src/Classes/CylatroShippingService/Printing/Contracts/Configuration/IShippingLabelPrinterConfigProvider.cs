
/*
 * Looks up label printer configuration for shipping: by carrier, document type, user, computer
 * name and shipping key, or for Amazon by shipping method, user and computer.
 */
namespace melveFen.Classes.CylatroShippingService.Printing.Contracts.Configuration;

using CYLATRO.Shipping.CYLATROShippingWebAPI;
using prireTec.classes.Models.Shipping.Enum;

internal interface IShippingLabelPrinterConfigProvider
{
    ShippingPrinterConfiguration GetShippingPrinterConfiguration(ShippingServiceProviderType shippingProvider, ShippingDocumentType documentType, int kBenutzer, string cRechnername, int kversand);
    
    /// <summary>
    /// Amazon variant identified by shipping method key instead of carrier and document type.
    /// </summary>
    ShippingPrinterConfiguration GetAmazonPrinterConfiguration(int kVersandart, int kBenutzer, string cRechnername);
}
