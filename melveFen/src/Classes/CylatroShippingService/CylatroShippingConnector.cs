using System.Collections.Generic;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using CYLATRO.Shipping.Shared.Logging;
using CYLATRO.Wawi.Druckerverwaltung.Contracts;
using CYLATRO.Wawi.License.Core.Contracts;
using melveFen.Classes.CylatroShippingService.Printing;
using melveFen.Classes.CylatroShippingService.Printing.Configuration;
using prireTec.classes.Models.Shipping.Enum;
using prireTec.classes.Models.Shipping;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;

namespace melveFen.Classes.CylatroShippingService
{
    /// <summary>
    /// Creates, prints and cancels the labels of packages through the shipping cloud. The shipping-label licence is checked
    /// first (<see cref="CylatroShippingLicenseValidator"/>: needed for every package that is not Amazon Prime).
    /// </summary>
    public class CylatroShippingConnector
    {
        private const string NichtErreichbar = "Die Versand-Cloud ist nicht erreichbar.";

        private readonly CylatroShippingLicenseValidator _licenseValidator;

        public CylatroShippingConnector()
        {
            _licenseValidator = new CylatroShippingLicenseValidator(new CylatroShippingLogger(), this.GetDependencyResolver().GetInstance<ILicenseService>());
        }

        /// <summary>
        /// Creates and prints the packages' labels; a missing licence throws, logged for every package.
        /// </summary>
        public void CreateAndPrintLabel(IList<IShippingVersandPaket> packageList, bool warnIfPriceExceeds = true)
        {
            if (packageList == null || !packageList.Any())
            {
                return;
            }

            _licenseValidator.CheckForShippingLicense(packageList);

            // stand-in: the shipping cloud cannot be reached from here; each package is logged as not transferred.
            foreach (var package in packageList)
            {
                CylatroShippingLogger.LogMessage(NichtErreichbar, package.kVersand, cylatroShippingmessageBase.CylatroShippingMessageType.Error);
                package.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.UEBERTRAGUNGSFEHLER;
                package.Save();
            }
        }

        /// <summary>
        /// Prints the package's stored shipping documents again (every one where no type is given, else those of the type)
        /// on the printers set up for its shipping method's carrier; a missing licence throws, logged for the package.
        /// </summary>
        public void RePrintPackageLabel(int kVersand, ShippingDocumentType? documentType)
        {
            var versand = cylatroVersandList.FindByVersand(kVersand).First();
            _licenseValidator.CheckForShippingLicense(versand);
            DruckeDokumente(versand, type => documentType == null || type == documentType);
        }

        /// <summary>Prints the package's stored documents of the types chosen on the printers set up for its shipping method's carrier.</summary>
        internal static void DruckeDokumente(cylatroVersand versand, System.Func<ShippingDocumentType, bool> gewaehlt)
        {
            var printer = new CylatroShippingDocumentPrinter(new ShippingLabelPrinterConfigProvider(DiContainer.Instance.GetInstance<IShippingDruckEinstellungenRepository>()));
            foreach (var document in cylatroShippingdocumentList.FindByKVersand(versand.kVersand).Where(document => gewaehlt(document.DocumentType)))
            {
                printer.PrintDocument(document.DocumentType, document.bData, versand.kVersandArt, versand.Auftrag.cAuftragsNr, versand.kVersand);
            }
        }

        /// <summary>
        /// Cancels the package's label; a missing licence throws, logged for the package.
        /// </summary>
        public DeleteShipmentResponse DeleteLabel(cylatroVersand versand)
        {
            _licenseValidator.CheckForShippingLicense(versand);

            // stand-in: the shipping cloud cannot be reached from here; the answer says so.
            CylatroShippingLogger.LogMessage(NichtErreichbar, versand.kVersand, cylatroShippingmessageBase.CylatroShippingMessageType.Error);
            var response = new DeleteShipmentResponse { ReferenceId = versand.ReferenceId, StatusCode = "-1" };
            response.Messages.Add(NichtErreichbar);
            return response;
        }
    }
}
