/*
 * Sends shipping documents to a printer. PrintAllDocuments loads every document stored for a
 * kVersand, while PrintDocument first works out the provider type from the shipment and its
 * shipping method. Both end in PrintSingleDocument, which gets the printer setup from the injected
 * config provider. For most providers that lookup uses provider, document type, user and machine;
 * for SellerFulfilledPrime it uses shipping method, user and machine. A document whose printer is
 * Drucker.None is only logged as a warning; otherwise it goes to a PDF printer output using the
 * configured scaling and the global DPI.
 */
using System;
using System.Linq;
using CYLATRO;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared;
using CYLATRO.Shared.Application;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using CYLATRO.Shipping.CylatroShippingWebApi.Mapper;
using CYLATRO.Shipping.Shared.Logging;
using CYLATRO.Wawi.Contracts.Environment;
using melveFen.Classes.CylatroShippingService.Printing.Contracts.Configuration;
using melveFen.Classes.CylatroShippingService.Printing.Contracts.Output;
using melveFen.Classes.CylatroShippingService.Printing.Output.PDFToPrinter;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;
using prireTec.classes.Models.Shipping.Enum;

namespace melveFen.Classes.CylatroShippingService.Printing
{
    internal class CylatroShippingDocumentPrinter
    {
        private readonly IShippingLabelPrinterConfigProvider _printerConfigProvider;

        internal CylatroShippingDocumentPrinter(IShippingLabelPrinterConfigProvider printerConfigProvider)
        {
            _printerConfigProvider = printerConfigProvider;
        }

        internal void PrintAllDocuments(ShippingServiceProviderType shippingProvider, int kVersand, string auftragsnummer, int kVersandArt)
        {
            // Each stored document passes its own type, so the printer lookup is done per document
            // type.
            foreach (var shippingDocument in cylatroShippingdocumentList.FindByKVersand(kVersand))
            {
                PrintSingleDocument(shippingProvider, shippingDocument.DocumentType, shippingDocument.bData, auftragsnummer, kVersandArt, kVersand);
            }
        }

        internal void PrintDocument(ShippingDocumentType documentType, byte[] data, int kVersandart, string auftragsnnummer, int kversand)
        {
            cylatroVersandart shippingMethod = new cylatroVersandart();
            // Loads the shipping method by kVersandart; its interface and provider type decide the
            // routing below.
            shippingMethod.fillFromDB(kVersandart);
            // SellerFulfilledPrime is chosen when the first shipment found for kversand has
            // nViaAmazonMWS equal to 1, or when the method's interface is
            // VERSAND_ONLINE_BY_AMAZON. If no shipment is found, the null-conditional makes the
            // first test false. Otherwise the method's stored provider number is mapped to the
            // enum.
            ShippingServiceProviderType shippingProvider = cylatroVersandList.FindByVersand(kversand)
                .FirstOrDefault()?.nViaAmazonMWS == 1
                || shippingMethod.nVersandSchnittstelle == cylatroVersandart.VersandSchnittstelle.VERSAND_ONLINE_BY_AMAZON ?
                ShippingServiceProviderType.SellerFulfilledPrime :
                ShippingServiceProviderTypeMapper.Map(shippingMethod.ShippingServiceProviderType.nShippingServiceProviderType);

            PrintSingleDocument(shippingProvider, documentType, data, auftragsnnummer, kVersandart, kversand);
        }

        internal void PrintSingleDocument(ShippingServiceProviderType shippingProvider, ShippingDocumentType documentType, byte[] data, string auftragsnummer, int kVersandArt, int kversand)
        {
            ShippingPrinterConfiguration shippingPrinterConfiguration;

            // SellerFulfilledPrime printers are looked up per shipping method rather than per
            // provider and document type.
            if (shippingProvider == ShippingServiceProviderType.SellerFulfilledPrime)
            {
                shippingPrinterConfiguration = GetAmazonPrinterConfiguration(kVersandArt);
            }
            else
            {
                shippingPrinterConfiguration = GetPrinterConfiguration(shippingProvider, documentType, kversand);
            }

            // A configured "no printer" skips the document with a warning naming the document type
            // instead of failing.
            if (shippingPrinterConfiguration.PrinterName == Drucker.None.Name)
            {
                CylatroShippingLogger.LogMessage(
                    string.Format(
                        Resources.CYLATROShippingPrinterResources.ShippingLabelPrinterConfigProvider_NoPrinterSelected,
                            documentType),
                        kversand,
                        cylatroShippingmessageBase.CylatroShippingMessageType.Warning);
                return;
            }

            ICylatroShippingLabelOutput output = GetOutput(shippingPrinterConfiguration);

            // Send takes a short count, so values outside the short range throw before anything is
            // sent; for example, 40000 throws here.
            if (shippingPrinterConfiguration.PrintCount < short.MinValue || shippingPrinterConfiguration.PrintCount > short.MaxValue)
            {
                throw new ArgumentOutOfRangeException("PrintCount");
            }

            // Zero or negative counts print once: a PrintCount of 0 gives 1, and a PrintCount of 3
            // gives 3.
            short count = shippingPrinterConfiguration.PrintCount > 0 ? (short)shippingPrinterConfiguration.PrintCount : (short)1;
            // The file name joins the enum name and the order number, e.g. Retourenaufkleber with
            // order 12345 gives Retourenaufkleber_12345.pdf.
            output.Send(data, $"{documentType}_{auftragsnummer}.pdf", count);
        }

        private ICylatroShippingLabelOutput GetOutput(ShippingPrinterConfiguration printerConfig)
        {
            // A new output is built for each document, carrying the config's page scaling, printer
            // name and the global shipping DPI.
            return new CylatroShippingPdfToPrinterLabelOutput(
                printerConfig.PageScaling,
                printerConfig.PrinterName,
                GlobalOptions.ShippingDpi);
        }

        private ShippingPrinterConfiguration GetPrinterConfiguration(ShippingServiceProviderType shippingProvider,
            ShippingDocumentType documentType , int kversand)
        {
            // The local or remote machine name is passed with the user id as part of the
            // configuration lookup.
            var localMachineName = EnvironmentHelper.LocalOrRemoteMachineName;

            return _printerConfigProvider.GetShippingPrinterConfiguration(shippingProvider, documentType, GetWawiApplicationHostUser(), localMachineName, kversand);
        }

        private ShippingPrinterConfiguration GetAmazonPrinterConfiguration(int kVersandart)
        {
            var localMachineName = EnvironmentHelper.LocalOrRemoteMachineName;

            return _printerConfigProvider.GetAmazonPrinterConfiguration(kVersandart, GetWawiApplicationHostUser(), localMachineName);
        }

        private static int GetWawiApplicationHostUser()
        {
            var environment = DiContainer.Instance.GetInstance<IWawiEnvironment>();

            // Returns the logged-in user's key only when the host is neither Gui nor Console;
            // those two hosts pass 0 as the user.
            return environment.ApplicationHost != WawiApplicationHost.Gui
                   && environment.ApplicationHost != WawiApplicationHost.Console
                ? BenutzerManager.Current.kAngemeldeterBenutzer
                : 0;
        }
    }
}
