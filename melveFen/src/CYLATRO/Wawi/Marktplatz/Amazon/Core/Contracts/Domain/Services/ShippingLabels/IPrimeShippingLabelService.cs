using System.Collections.Generic;
using CYLATRO.Database;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.PurchaseShippingLabel;
using prireTec.classes.Models.Shipping;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.ShippingLabels
{
    /// <summary>
    /// Buys and cancels seller-fulfilled Prime labels at Amazon.
    /// </summary>
    public interface IPrimeShippingLabelService
    {
        /// <summary>Buys a label for each package; one answer a package, for its order (PackageOrderId).</summary>
        IEnumerable<PurchaseShippingLabelResponse> PurchaseShippingLabels(IDatabaseConnection connection, IList<IShippingVersandPaket> packages, bool warnIfPriceExceeds);

        /// <summary>Cancels the label of Amazon's shipment with the seller account <paramref name="user"/>.</summary>
        CancelPurchaseShippingLabelResponse CancelPurchasedShippingLabel(string shipmentId, miroDex user);
    }
}
