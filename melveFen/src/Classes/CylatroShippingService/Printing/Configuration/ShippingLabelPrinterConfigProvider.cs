/*
 * Finds the printer and print settings for a shipping document, either from the print settings
 * repository for a provider or from the Amazon shipping printer settings list. If nothing matches,
 * both paths throw a ShippingException with a formatted "no printer found" message. Both paths
 * also pass the stored printer name through GetPrinterName, which turns the standard-printer
 * placeholder into the machine's default printer.
 */
using System.Drawing.Printing;
using System.Linq;
using melveFen.Classes.CylatroShippingService.Printing.Contracts.Configuration;
using prireTec.classes.solsaTec;
using CYLATRO.Ausgabe;
using CYLATRO.Shipping.Shared.Exceptions;
using CYLATRO.Wawi.Druckerverwaltung.Contracts;
using CYLATRO.Wawi.Druckerverwaltung.Domain.ValueObjects;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using prireTec.classes.Models.Shipping.Enum;
using CYLATRO.Ausgabe.Contracts;

namespace melveFen.Classes.CylatroShippingService.Printing.Configuration
{
    internal class ShippingLabelPrinterConfigProvider : IShippingLabelPrinterConfigProvider
    {
        private readonly IShippingDruckEinstellungenRepository _printerConfigRepository;

        internal ShippingLabelPrinterConfigProvider(IShippingDruckEinstellungenRepository printerConfigRepository)
        {
            _printerConfigRepository = printerConfigRepository;
        }

        /// <summary>
        /// Retrieves a printer configuration for  shipping services. The configuration depends on the user and computer name and can, if nothing is found, fall back to standard settings.
        /// </summary>
        /// <returns>A printer configuration</returns>
        public ShippingPrinterConfiguration GetShippingPrinterConfiguration(ShippingServiceProviderType shippingProvider, ShippingDocumentType documentType, int kBenutzer, string cRechnername, int kversand)
        {
            // The provider is converted to the data-layer type first. A provider with no case in
            // that mapping, such as AMAZON, throws ArgumentOutOfRangeException before the lookup
            // runs.
            var configuration = _printerConfigRepository.LoadShippingDruckEinstellung(shippingProvider.ToShippingServiceProviderType(), kBenutzer, cRechnername);

            if (configuration == null)
            {
                throw new ShippingException(GetErrorMessagePrinterNotFound(documentType)); // this should never happen. when there is no config -> installer foobar
            }

            // The first stored entry whose print type matches wins. For example, ShippingLabel is
            // looked up as Versandschein.
            var printerConfig = configuration.ShippingDruckEinstellungen.FirstOrDefault(
                    config => config.DokumentDruckTyp == documentType.ToPrintDocumentType());

            if (printerConfig == null)
            {
                throw new ShippingException(GetErrorMessagePrinterNotFound(documentType));
            }

            var shippingPrinterConfiguration = printerConfig.ToShippingPrinterConfiguration();

            // Only the printer name is rewritten here. Scaling, copy count, user and computer name
            // stay as they were stored.
            shippingPrinterConfiguration.PrinterName = GetPrinterName(shippingPrinterConfiguration.PrinterName);

            return shippingPrinterConfiguration;
        }

        private static string GetErrorMessagePrinterNotFound(ShippingDocumentType shippingDocumentType)
        {
            var documentType = shippingDocumentType.ToPrintDocumentType();
            return string.Format(Resources.CYLATROShippingPrinterResources.ShippingLabelPrinterConfigProvider_NoPrinterFound, documentType);
        }

        /// <summary>
        /// Retrieves a printer configuration for Amazon. The configuration depends on the user and computer name and can, if nothing is found, fall back to standard settings. 
        /// </summary>
        /// <returns>A printer configuration.</returns>
        public ShippingPrinterConfiguration GetAmazonPrinterConfiguration(int kVersandart, int kBenutzer, string cRechnername)
        {
            // The settings are looked up by shipping method, computer name and user. The kBenutzer
            // and cRechnername placed in the result come from the record that was found.
            var configuration = cylatroAmazonshippingdruckereinstellungenList.FindByVersandartRechnernameAndBenutzer(kVersandart, cRechnername, kBenutzer);

            if (configuration == null)
            {
                throw new ShippingException(GetErrorMessagePrinterNotFound(ShippingDocumentType.ShippingLabel)); // this should never happen. when there is no config -> installer foobar
            }

            return new ShippingPrinterConfiguration{
                DocumentType = ShippingDocumentType.ShippingLabel,
                PrintCount = 1, 
                kBenutzer = configuration.kBenutzer,
                cRechnername = configuration.cRechnername,
                PageScaling = (CYLATRO.Shipping.Shared.Enums.CylatroShippingPageScaling)configuration.nPageScaling,
                PrinterName = GetPrinterName(configuration.cDruckername),
                ShippingServiceProvider = ShippingServiceProviderType.AMAZON
            };
        }

        private string GetPrinterName(string cDruckername)
        {
            // An empty name or the "no printer" marker is returned as it is, with no further
            // resolution.
            if (string.IsNullOrEmpty(cDruckername) || cDruckername == Drucker.None.Value)
            {
                return cDruckername;
            }

            if (cDruckername == Drucker.Standarddrucker.Value)
            {
                // The settings of a new PrintDocument point at the system's default printer, so
                // the standard-printer placeholder becomes a real printer name.
                using (var printDoc = new PrintDocument())
                {
                    return printDoc.PrinterSettings.PrinterName;
                }
            }

            // Any other name goes to DruckerMatcher.Match. A non-empty result replaces it,
            // otherwise the stored name is returned unchanged.
            var matchedPrinter = DruckerMatcher.Match(cDruckername);

            if (!string.IsNullOrEmpty(matchedPrinter))
            {
                return matchedPrinter;
            }

            return cDruckername;
        }
    }
}
