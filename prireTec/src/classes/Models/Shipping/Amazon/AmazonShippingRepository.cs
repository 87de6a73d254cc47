/*
 * Loads the Amazon settings of a shipping method through the shared configuration repository under
 * the "Amazon." key prefix; overriding Create makes the base build
 * AmazonShippingConfigurationModel objects.
 */
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Amazon;

namespace prireTec.classes.Models.Shipping.Amazon
{
    /// <summary>
    /// Die Amazon-Einstellungen einer Versandart in tVersandschnittstellenkonfiguration, unter Schlüsseln mit dem
    /// Präfix "Amazon.".
    /// </summary>
    public class AmazonShippingRepository : ShippingConfigurationModelRepository, IAmazonShippingRepository
    {
        public AmazonShippingRepository()
            : base("Amazon.")
        {
        }

        public new AmazonShippingConfigurationModel Load(int kVersandArt)
        {
            // The cast throws InvalidCastException for any model not made by Create; null passes
            // through unchanged.
            return (AmazonShippingConfigurationModel)base.Load(kVersandArt);
        }

        protected override CylatroShippingConfigurationModel Create(int kVersandArt)
        {
            return new AmazonShippingConfigurationModel(kVersandArt);
        }
    }
}
