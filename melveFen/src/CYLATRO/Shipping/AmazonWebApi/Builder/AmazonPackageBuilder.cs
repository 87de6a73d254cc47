using System.Collections.Generic;
using CYLATRO.Shipping.Shared.ShippingConfigurations;
using prireTec.classes.Models.Shipping;

namespace CYLATRO.Shipping.AmazonWebApi.Builder
{
    /// <summary>
    /// Builds the shipping cloud's Amazon package data from the Wawi's packages.
    /// </summary>
    public class AmazonPackageBuilder
    {
        /// <summary>
        /// stand-in: the shipping cloud's client library that builds its package data is not available here; nothing is built.
        /// </summary>
        public void BuildPackages(IList<IShippingVersandPaket> packages, ShippingConfigurationContainer shippingConfigurationContainer, string companyName)
        {
        }
    }
}
