/*
 * Declares the seller-fulfilled Prime label operations: picking the delivery notes and packages
 * that take such labels, creating and printing labels for packages, and cancelling them for a list
 * of delivery notes or for a single shipment, with or without a miroDex user.
 */
using System.Collections.Generic;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using prireTec.classes.Models.Shipping;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.ShippingLabels
{
    /// <summary>
    /// Seller-fulfilled Prime labels of packages: created and printed, or cancelled.
    /// </summary>
    public interface IAmazonSfpShippingLabelsConnector
    {
        cylatroLieferscheinList FilterAmazonSfpLabels(cylatroLieferscheinList lieferscheine);

        void CreateAndPrintLabel(IList<IShippingVersandPaket> packageList, bool warnIfPriceExceeds = true);

        /// <summary>
        /// Unlike the per-shipment overloads below, the list form returns no response.
        /// </summary>
        void DeleteLabels(cylatroLieferscheinList lieferscheinList);

        DeleteShipmentResponse DeleteLabel(cylatroVersand versand);

        DeleteShipmentResponse DeleteLabel(cylatroVersand versand, miroDex user);

        IList<IShippingVersandPaket> FilterAmazonShippingPackages(IList<IShippingVersandPaket> packages);
    }
}
