using System.Collections.Generic;
using prireTec.classes.Models.Shipping;
using prireTec.classes.Models.Shipping.Amazon;

namespace CYLATRO.Shipping.Shared.ShippingConfigurations
{
    /// <summary>
    /// The settings of the shipping methods of a batch of packages, each loaded once.
    /// </summary>
    public class ShippingConfigurationContainer
    {
        private readonly Dictionary<int, ShippingConfigurationBase> _configurations = new Dictionary<int, ShippingConfigurationBase>();

        public ShippingConfigurationContainer(IEnumerable<IShippingVersandPaket> packages, IAmazonShippingRepository repository)
        {
            foreach (var package in packages)
            {
                if (!_configurations.ContainsKey(package.kVersandArt))
                {
                    _configurations[package.kVersandArt] = new ShippingConfigurationBase(repository.Load(package.kVersandArt));
                }
            }
        }

        /// <summary>The settings of the package's shipping method.</summary>
        public ShippingConfigurationBase Get(IShippingVersandPaket package)
        {
            return _configurations[package.kVersandArt];
        }

        /// <summary>The settings of the shipping method; a shipping method's settings are the same for every company.</summary>
        public ShippingConfigurationBase Get(int kVersandArt, int kFirma, ShippingType shippingType)
        {
            return _configurations[kVersandArt];
        }
    }
}
