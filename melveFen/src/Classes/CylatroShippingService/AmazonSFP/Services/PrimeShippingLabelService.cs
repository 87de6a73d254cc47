using System.Collections.Generic;
using System.Linq;
using System.Net;
using CYLATRO.Database;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.Models;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.PurchaseShippingLabel;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.ShippingLabels;
using prireTec.classes.Models.Shipping;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.CylatroShippingService.AmazonSFP.Services
{
    /// <summary>
    /// Buys and cancels seller-fulfilled Prime labels through Amazon's shipping API.
    /// </summary>
    public class PrimeShippingLabelService : IPrimeShippingLabelService
    {
        private const string NichtErreichbar = "Die Versand-Schnittstelle von Amazon ist nicht erreichbar.";

        /// <summary>
        /// stand-in: no file names the address or the requests of Amazon's shipping API; each package's order gets an answer that it cannot be reached.
        /// </summary>
        public IEnumerable<PurchaseShippingLabelResponse> PurchaseShippingLabels(IDatabaseConnection connection, IList<IShippingVersandPaket> packages, bool warnIfPriceExceeds)
        {
            return packages.Select(package => package.AuftragKey.kAuftrag).Distinct()
                .Select(kAuftrag => NichtErreichbarAntwort(new PurchaseShippingLabelResponse { PackageOrderId = kAuftrag, Status = HttpStatusCode.ServiceUnavailable }))
                .ToList();
        }

        /// <summary>
        /// stand-in: no file names the address or the requests of Amazon's shipping API; the answer says that it cannot be reached.
        /// </summary>
        public CancelPurchaseShippingLabelResponse CancelPurchasedShippingLabel(string shipmentId, miroDex user)
        {
            return NichtErreichbarAntwort(new CancelPurchaseShippingLabelResponse { Status = HttpStatusCode.ServiceUnavailable });
        }

        private static T NichtErreichbarAntwort<T>(T response)
            where T : IPrimeShippingLabelResponse
        {
            response.ClientNotifications.Error.Add(new Notification
            {
                Code = ((int)HttpStatusCode.ServiceUnavailable).ToString(),
                ShortMessage = NichtErreichbar,
                Message = NichtErreichbar
            });
            return response;
        }
    }
}
