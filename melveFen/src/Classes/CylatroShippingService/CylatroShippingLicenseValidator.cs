/*
 * Gates label creation on a licence check. Each public overload looks at shipment or return
 * packages and, if at least one has neither Prime flag set, calls the private check. That check
 * sends a ShippingLabelsRequest to the licence service and throws when the response is not valid.
 * Any failure is logged against every package's kVersand or kRmRetoure before being rethrown, so
 * the caller still receives the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shipping.Shared.Logging;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using CYLATRO.Wawi.License.Core.Contracts.Exceptions;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Shipping;

namespace melveFen.Classes.CylatroShippingService
{
    /// <summary>
    /// Checks the shipping-label licence only for packages that are not Amazon Prime or Prime via
    /// DRADERIO; those never trigger the licence request.
    /// </summary>
    public class CylatroShippingLicenseValidator
    {
        private readonly ICylatroShippingLogger _logger;
        private readonly ILicenseService _licenseService;

        public CylatroShippingLicenseValidator(ICylatroShippingLogger logger, ILicenseService licesenService)
        {
            _logger = logger;
            _licenseService = licesenService;
        }

        public void CheckForShippingLicense(IEnumerable<IShippingRetourenVersandPaket> paketList)
        {
            // Materialises the sequence once so the Any check and the logging loop in the catch
            // walk the same items; an array argument is reused as it is.
            var returnShipmentPackages = paketList as IShippingRetourenVersandPaket[] ?? paketList.ToArray();
            try
            {
                // One non-Prime package is enough to require the licence; if all are Prime, or the
                // list is empty, no request is made.
                if (returnShipmentPackages.Any(paket => !paket.AmazonPrime && !paket.AmazonPrimeViaDraderio))
                {
                    CheckForShippingLicense();
                }
            }
            catch (Exception e)
            {
                foreach (var versandComplete in returnShipmentPackages)
                {
                    _logger.LogRetourenMessage(e, versandComplete.kRmRetoure);
                }

                // A bare throw hands the caller the original exception with its stack trace after
                // logging.
                throw;
            }
        }

        public void CheckForShippingLicense(IEnumerable<IShippingVersandPaket> paketList)
        {
            var shipmentPackages = paketList as IShippingVersandPaket[] ?? paketList.ToArray();
            try
            {
                if (shipmentPackages.Any(paket => !paket.AmazonPrime && !paket.AmazonPrimeViaDraderio))
                {
                    CheckForShippingLicense();
                }
            }
            catch (Exception e)
            {
                // Every package in the batch is logged with the same exception, Prime ones
                // included, since the check covers the batch as a whole.
                foreach (var versandComplete in shipmentPackages)
                {
                    _logger.LogMessage(e, versandComplete.kVersand);
                }

                throw;
            }
        }

        public void CheckForShippingLicense(cylatroVersand versand)
        {
            try
            {
                // Same rule as the batch overloads, applied to a single shipment.
                if (!versand.AmazonPrime && !versand.AmazonPrimeViaDraderio)
                {
                    CheckForShippingLicense();
                }
            }
            catch (Exception e)
            {
                _logger.LogMessage(e, versand.kVersand);

                throw;
            }
        }

        private void CheckForShippingLicense()
        {
            try
            {
                var request = new ShippingLabelsRequest();
                var response = _licenseService.Request(request);

                // A reply that is not valid is reported with a fixed German message asking the
                // user to activate the feature first.
                if (!response.IsValid)
                {
                    throw new Exception("Lizenz für CYLATRO-ShippingLabels fehlt. Um Versandetiketten mit CYLATRO-ShippingLabels erzeugen zu können, müssen Sie diese Funktionalität erst über das CYLATRO-Kundencenter aktivieren.");
                }
            }
            catch (LicenseExceptionBase e)
            {
                // Licence-library exceptions are replaced by a plain Exception holding only their
                // GUI text, which is what the public overloads then log and rethrow.
                throw new Exception(e.GetMessageForGUI());
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
