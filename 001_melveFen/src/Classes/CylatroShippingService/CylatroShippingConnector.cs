using System.Collections.Generic;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using CYLATRO.Shipping.Shared.Logging;
using CYLATRO.Wawi.License.Core.Contracts;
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
