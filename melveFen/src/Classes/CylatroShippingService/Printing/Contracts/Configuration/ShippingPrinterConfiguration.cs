/*
 * Holds the resolved print settings for one shipping document type: the printer, scaling, copy
 * count, and the user and computer they belong to.
 */
using prireTec.classes.Models.Shipping.Enum;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using CYLATRO.Shipping.Shared.Enums;

namespace melveFen.Classes.CylatroShippingService.Printing.Contracts.Configuration
{
    internal class ShippingPrinterConfiguration
    {
        public ShippingDocumentType DocumentType { get; set; }
        public ShippingServiceProviderType ShippingServiceProvider { get; set; }
        public CylatroShippingPageScaling PageScaling { get; set; }
        public string PrinterName { get; set; }
        /// <summary>
        /// Taken from Exemplare on the repository path. The Amazon path always sets it to 1.
        /// </summary>
        public int PrintCount { get; set; }
        public int kBenutzer { get; set; }
        public string cRechnername { get; set; }
    }
}
