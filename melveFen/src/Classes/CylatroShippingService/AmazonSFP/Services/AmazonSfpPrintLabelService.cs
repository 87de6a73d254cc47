/*
 * Prints Seller Fulfilled Prime shipping documents through a CylatroShippingDocumentPrinter. The
 * constructor creates that printer only when the print-settings repository resolves from the
 * dependency resolver. PrintShippingLabel prints one newly received label or error label.
 * RePrintLabels reprints documents already stored for each package and saves a success message for
 * each document it prints.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using CYLATRO.Infrastructure.Ioc;
using prireTec.classes.Models.Shipping;
using CYLATRO.Wawi.Druckerverwaltung.Contracts;
using melveFen.Classes.CylatroShippingService.Printing;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using prireTec.classes.Models.Shipping.Enum;
using prireTec.classes.solsaTec.Shipping;
using melveFen.Classes.CylatroShippingService.Resources;
using melveFen.Classes.CylatroShippingService.Printing.Configuration;


namespace melveFen.Classes.CylatroShippingService.AmazonSFP.Services
{
    internal class AmazonSfpPrintLabelService
    {
        /// <summary>
        /// A document type whose integer value equals this constant gets the error-label file name
        /// instead of the order number.
        /// </summary>
        private const int ErrorLabelDocumentType = 255;

        /// <summary>
        /// Stays null when the print-settings repository cannot be resolved in the constructor.
        /// </summary>
        private readonly CylatroShippingDocumentPrinter _cylatroShippingDocumentPrinter;

        public AmazonSfpPrintLabelService()
        {
            if (this.GetDependencyResolver().TryGetInstance<IShippingDruckEinstellungenRepository>(out var repository))
            {
                _cylatroShippingDocumentPrinter = new CylatroShippingDocumentPrinter(new ShippingLabelPrinterConfigProvider(repository));
            }   
        }

        public void PrintShippingLabel(ShippingPackageInformation shippingPackageInformation, ShippingDocumentType type)
        {
            // For the error-label type, the name is the formatted resource text with the order's
            // cAuftragsNr plus ".pdf". For any other type, it is the delivery note order's
            // cBestellNr with no extension.
            var documentName = (int)type == ErrorLabelDocumentType ? 
                string.Format(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Fehleretikett_Pdf_Benennung, shippingPackageInformation.Package.Auftrag.cAuftragsNr) + ".pdf" : shippingPackageInformation.Package.Lieferschein.Auftrag.cBestellNr;

            _cylatroShippingDocumentPrinter.PrintSingleDocument(
                ShippingServiceProviderType.SellerFulfilledPrime,
                type,
                shippingPackageInformation.LabelResponse.PdfLabel ?? shippingPackageInformation.PurchaseShippingLabelResponse.Data.UnpackErrorLabel(),
                documentName,
                shippingPackageInformation.Package.kVersandArt,
                shippingPackageInformation.Package.kVersand);
        }

        /// <summary>
        /// A null documentType reprints every stored document of the package. Label also reprints
        /// LabelError documents, and any other type matches only itself.
        /// </summary>
        public void RePrintLabels(IEnumerable<IShippingVersandPaket> paketeList, ShippingDocumentType? documentType)
        {
            foreach (var paket in paketeList)
            {
                IEnumerable<cylatroShippingdocument> documentList;

                if (documentType == null)
                {
                    documentList = cylatroShippingdocumentList.FindByKVersand(paket.kVersand);
                }
                else if (documentType != ShippingDocumentType.Label)
                {
                    documentList = cylatroShippingdocumentList.FindByKVersand(paket.kVersand).Where(e => e.DocumentType == documentType);
                }
                else
                {
                    documentList = cylatroShippingdocumentList.FindByKVersand(paket.kVersand).Where(e => e.DocumentType == documentType || e.DocumentType == ShippingDocumentType.LabelError);
                }

                foreach (var document in documentList)
                {
                    // Null entries in the stored document list are skipped without a message.
                    if (document != null)
                    {
                        // Stored documents are named by the order's cBestellNr, whatever their
                        // type.
                        _cylatroShippingDocumentPrinter.PrintDocument(document.DocumentType, document.bData, paket.kVersandArt, paket.Lieferschein.Auftrag.cBestellNr, paket.kVersand);

                        // One success message is saved per reprinted document, keyed by the
                        // document's kVersand.
                        var message = new cylatroShippingmessage();

                        message.nMessageType = cylatroShippingmessageBase.CylatroShippingMessageType.Success;
                        message.nMessageSource = cylatroShippingmessageBase.CylatroShippingMessageSource.connector;
                        message.kVersand = document.kVersand;
                        message.dZeitstempel = DateTime.Now;
                        message.cMessageContent = CylatroShippingConnectorResources.cylatroShippingmessage_VersandetikettNachgedruckt;
                        message.Save();
                    }
                }
            }
        }
    }
}
