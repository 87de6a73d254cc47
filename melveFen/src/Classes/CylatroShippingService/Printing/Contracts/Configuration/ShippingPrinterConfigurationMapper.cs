/*
 * Translates between the printer-management DTOs and enums, the shipping web API enums and the
 * shared shipping enums. Settings loaded from storage become a ShippingPrinterConfiguration, and
 * request values become lookup keys. Each switch maps members one to one by meaning and throws
 * ArgumentOutOfRangeException for any value without a case, so a new enum member on either side
 * fails until a case is added. The paired conversions for providers and for document types are
 * exact inverses over the members they list.
 */
using System;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using CYLATRO.Shipping.Shared.Enums;
using CYLATRO.Wawi.Druckerverwaltung.Domain.ValueObjects;
using prireTec.classes.Models.Shipping.Enum;
using ShippingPageScalingType = CYLATRO.Wawi.Druckerverwaltung.Domain.ValueObjects.ShippingPageScalingType;
using ServiceProviderType = CYLATRO.Data.Contracts.TransferObjects.Shipping.ShippingServiceProviderType;

namespace melveFen.Classes.CylatroShippingService.Printing.Contracts.Configuration
{
    internal static class ShippingPrinterConfigurationMapper
    {
        /// <summary>
        /// Builds the flat configuration from one stored settings entry. The user and the printer
        /// come from nested key objects, and the copy count comes from Exemplare. Document type,
        /// provider and page scaling go through the conversions below, and any of them can throw
        /// for an unmapped value.
        /// </summary>
        internal static ShippingPrinterConfiguration ToShippingPrinterConfiguration(this ShippingDruckEinstellungDto printerConfig)
        {
            return new ShippingPrinterConfiguration()
            {
                cRechnername = printerConfig.Rechnername,
                kBenutzer = printerConfig.BenutzerKey.kBenutzer,
                DocumentType = printerConfig.DokumentDruckTyp.ToShippingDocumentType(),
                ShippingServiceProvider = printerConfig.ServiceProviderType.ToShippingServiceProviderType(),
                PageScaling = printerConfig.PageScaling.ToCylatroShippingPageScaling(),
                PrinterName = printerConfig.DruckerKey.DruckerName,
                PrintCount = printerConfig.Exemplare
            };
        }

        /// <summary>
        /// Converts the stored scaling setting into the shared shipping enum, keeping each of the
        /// five names. PageScalingMapper later turns this enum into the PDF renderer's own type.
        /// </summary>
        internal static CylatroShippingPageScaling ToCylatroShippingPageScaling(this ShippingPageScalingType pageScalingType)
        {
            switch (pageScalingType)
            {
                case ShippingPageScalingType.FitIfNotFit:
                    return CylatroShippingPageScaling.FitIfNotFit;
                case ShippingPageScalingType.FitIfTooLarge:
                    return CylatroShippingPageScaling.FitIfTooLarge;
                case ShippingPageScalingType.FitIfTooSmall:
                    return CylatroShippingPageScaling.FitIfTooSmall;
                case ShippingPageScalingType.None:
                    return CylatroShippingPageScaling.None;
                case ShippingPageScalingType.RealSize:
                    return CylatroShippingPageScaling.RealSize;
                default:
                    // The exception names only the parameter, not the value that failed.
                    throw new ArgumentOutOfRangeException(nameof(pageScalingType));
            }
        }

        /// <summary>
        /// Converts the data-layer provider type into the web API type. The overload below has the
        /// same name and works in the opposite direction; C# picks between them by the type the
        /// extension is called on.
        /// </summary>
        internal static ShippingServiceProviderType ToShippingServiceProviderType(
            this ServiceProviderType shippingProvider)
        {
            switch (shippingProvider)
            {
                case ServiceProviderType.DEUTSCHE_POST:
                    return ShippingServiceProviderType.DEUTSCHE_POST;
                case ServiceProviderType.DPD:
                    return ShippingServiceProviderType.DPD;
                case ServiceProviderType.HERMES:
                    return ShippingServiceProviderType.HERMES;
                case ServiceProviderType.DHL:
                    return ShippingServiceProviderType.DHL;
                case ServiceProviderType.UPS:
                    return ShippingServiceProviderType.UPS;
                case ServiceProviderType.GENERIC_ADDON_SERVICE:
                    return ShippingServiceProviderType.GENERIC_ADDON_SERVICE;
                case ServiceProviderType.GLS:
                    return ShippingServiceProviderType.GLS;
                case ServiceProviderType.LASERSHIP:
                    return ShippingServiceProviderType.LASERSHIP;
                case ServiceProviderType.GEODIS:
                    return ShippingServiceProviderType.GEODIS;
                case ServiceProviderType.TNT:
                    return ShippingServiceProviderType.TNT;
                case ServiceProviderType.FEDEX:
                    return ShippingServiceProviderType.FEDEX;
                case ServiceProviderType.POST_CROATINA:
                    return ShippingServiceProviderType.POST_CROATINA;
                case ServiceProviderType.PFS:
                    return ShippingServiceProviderType.PFS;
                case ServiceProviderType.RHENUS:
                    return ShippingServiceProviderType.RHENUS;
                case ServiceProviderType.GEL:
                    return ShippingServiceProviderType.GEL;
                case ServiceProviderType.KN:
                    return ShippingServiceProviderType.KN;
                default:
                    // A value without a case throws instead of falling back to a default provider.
                    throw new ArgumentOutOfRangeException(nameof(shippingProvider));
            }
        }

        /// <summary>
        /// This direction is used before repository lookups. ShippingServiceProviderType.AMAZON,
        /// which the Amazon printer path sets, has no case here, so it ends in the default branch.
        /// </summary>
        internal static ServiceProviderType ToShippingServiceProviderType(
            this ShippingServiceProviderType shippingProvider)
        {
            switch (shippingProvider)
            {
                case ShippingServiceProviderType.DEUTSCHE_POST:
                    return ServiceProviderType.DEUTSCHE_POST;
                case ShippingServiceProviderType.DPD:
                    return ServiceProviderType.DPD;
                case ShippingServiceProviderType.HERMES:
                    return ServiceProviderType.HERMES;
                case ShippingServiceProviderType.DHL:
                    return ServiceProviderType.DHL;
                case ShippingServiceProviderType.UPS:
                    return ServiceProviderType.UPS;
                case ShippingServiceProviderType.GENERIC_ADDON_SERVICE:
                    return ServiceProviderType.GENERIC_ADDON_SERVICE;
                case ShippingServiceProviderType.GLS:
                    return ServiceProviderType.GLS;
                case ShippingServiceProviderType.LASERSHIP:
                    return ServiceProviderType.LASERSHIP;
                case ShippingServiceProviderType.GEODIS:
                    return ServiceProviderType.GEODIS;
                case ShippingServiceProviderType.TNT:
                    return ServiceProviderType.TNT;
                case ShippingServiceProviderType.FEDEX:
                    return ServiceProviderType.FEDEX;
                case ShippingServiceProviderType.POST_CROATINA:
                    return ServiceProviderType.POST_CROATINA;
                case ShippingServiceProviderType.PFS:
                    return ServiceProviderType.PFS;
                case ShippingServiceProviderType.RHENUS:
                    return ServiceProviderType.RHENUS;
                case ShippingServiceProviderType.GEL:
                    return ServiceProviderType.GEL;
                case ShippingServiceProviderType.KN:
                    return ServiceProviderType.KN;
                default:
                    throw new ArgumentOutOfRangeException(nameof(shippingProvider));
            }
        }

        /// <summary>
        /// Maps printer-management document types to shipping document types whose names differ.
        /// For example, Versandschein becomes ShippingLabel and Paketkarte becomes ParcelCard.
        /// </summary>
        internal static ShippingDocumentType ToShippingDocumentType(this PrintDocumentType documentType)
        {
            switch (documentType)
            {
                // Etikett maps to ReturnLabel, and ToPrintDocumentType maps ReturnLabel back to
                // Etikett, so a round trip keeps the value.
                case PrintDocumentType.Etikett:
                    return ShippingDocumentType.ReturnLabel;
                case PrintDocumentType.DV:
                    return ShippingDocumentType.CustomsDocument;
                case PrintDocumentType.Paketkarte:
                    return ShippingDocumentType.ParcelCard;
                case PrintDocumentType.Aviso:
                    return ShippingDocumentType.Aviso;
                case PrintDocumentType.Warenbegleitschein:
                    return ShippingDocumentType.ProductAccompanyLetter;
                case PrintDocumentType.Handelsrechnung:
                    return ShippingDocumentType.MerchantInvoice;
                case PrintDocumentType.Versandschein:
                    return ShippingDocumentType.ShippingLabel;
                case PrintDocumentType.Transaction:
                    return ShippingDocumentType.Transaction;
                case PrintDocumentType.Retoure:
                    return ShippingDocumentType.Retouren;
                case PrintDocumentType.AmazonRetoure:
                    return ShippingDocumentType.AmazonRetouren;
                case PrintDocumentType.Ettikett13x18:
                    return ShippingDocumentType.Ettikett13x18;
                case PrintDocumentType.Ettikett9x13:
                    return ShippingDocumentType.Ettikett9x13;
                default:
                    throw new ArgumentOutOfRangeException(nameof(documentType));
            }
        }

        /// <summary>
        /// This is the inverse of ToShippingDocumentType over the same twelve members, in a
        /// different order. For example, ShippingLabel becomes Versandschein, the type matched
        /// against stored settings and formatted into the printer-not-found message.
        /// </summary>
        internal static PrintDocumentType ToPrintDocumentType(this ShippingDocumentType documentType)
        {
            switch (documentType)
            {
                case ShippingDocumentType.AmazonRetouren:
                    return PrintDocumentType.AmazonRetoure;
                case ShippingDocumentType.Aviso:
                    return PrintDocumentType.Aviso;
                case ShippingDocumentType.CustomsDocument:
                    return PrintDocumentType.DV;
                case ShippingDocumentType.ParcelCard:
                    return PrintDocumentType.Paketkarte;
                case ShippingDocumentType.Retouren:
                    return PrintDocumentType.Retoure;
                case ShippingDocumentType.ReturnLabel:
                    return PrintDocumentType.Etikett;
                case ShippingDocumentType.ShippingLabel:
                    return PrintDocumentType.Versandschein;
                case ShippingDocumentType.Transaction:
                    return PrintDocumentType.Transaction;
                case ShippingDocumentType.ProductAccompanyLetter:
                    return PrintDocumentType.Warenbegleitschein;
                case ShippingDocumentType.Ettikett13x18:
                    return PrintDocumentType.Ettikett13x18;
                case ShippingDocumentType.Ettikett9x13:
                    return PrintDocumentType.Ettikett9x13;
                case ShippingDocumentType.MerchantInvoice:
                    return PrintDocumentType.Handelsrechnung;
                default:
                    throw new ArgumentOutOfRangeException(nameof(documentType));
            }
        }
    }
}
