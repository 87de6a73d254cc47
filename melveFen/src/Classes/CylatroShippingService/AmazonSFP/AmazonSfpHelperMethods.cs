/*
 * Picks the packages and delivery notes that ship through Amazon's online shipping interface,
 * VERSAND_ONLINE_BY_AMAZON, and flags Prime packages. IsPrimePackage treats a package as Prime
 * when either of its two Prime flags is set.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Shipping;
using SS = CYLATRO.Shipping.CYLATROShippingWebAPI;

namespace melveFen.Classes.CylatroShippingService.AmazonSFP
{
    internal static class AmazonSfpHelperMethods
    {
        public static bool IsPrimePackage(IShippingVersandPaket package)
        {
            return package.AmazonPrime || package.AmazonPrimeViaDraderio;
        }

        public static IList<IShippingVersandPaket> FilterAmazonShippingPackages(
            IList<IShippingVersandPaket> packages)
        {
            return packages.Where(paket => paket.Versandart.nVersandSchnittstelle ==
                cylatroVersandartBase.VersandSchnittstelle.VERSAND_ONLINE_BY_AMAZON).ToList();
        }

        public static cylatroLieferscheinList FilterAmazonSfpLabels(cylatroLieferscheinList lieferscheine)
        {
            // For each delivery note, keeps only the shipments that use Amazon's online shipping
            // interface. A note without such shipments yields an empty sequence.
            var versand = lieferscheine.Select(lieferschein =>
                lieferschein.Versand.Where(
                    versand => versand.VersandSchnittstelle ==
                               cylatroVersandartBase.VersandSchnittstelle.VERSAND_ONLINE_BY_AMAZON)).ToList();

            // Flattens those shipments into the keys of the delivery notes they point to, so a key
            // appears once for each matching shipment.
            var amazonSpfLabelIdList = versand.SelectMany(label => label, (label, versand) => versand.Lieferschein.kLieferschein).ToList();

            // Filtering the input list keeps the original order and returns each note at most
            // once, even when it has several Amazon shipments.
            var amazonShippingLabels =
                lieferscheine.Where(e => amazonSpfLabelIdList.Contains(e.kLieferschein)).ToList();

            var amazonShippingLabelsList = new cylatroLieferscheinList();

            amazonShippingLabelsList.AddRange(amazonShippingLabels);
            return amazonShippingLabelsList;
        }
    }
}
