using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Shipping;

namespace melveFen.Classes.CylatroShippingService.ShippingCloud
{
    /// <summary>
    /// Keeps only packages whose shipping method uses the shipping cloud's interface (CLOUD); the
    /// result is a new list, so later changes do not affect the source.
    /// </summary>
    internal static class ShippingCloudHelperMethods
    {
        public static IList<IShippingVersandPaket> FilterShippingCloudPackages(IEnumerable<IShippingVersandPaket> packages)
        {
            return packages.Where(paket =>
                    paket.Versandart.nVersandSchnittstelle ==
                    cylatroVersandartBase.VersandSchnittstelle.CLOUD)
                .ToList();
        }
    }
}
