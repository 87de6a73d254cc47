namespace prireTec.classes.Models.Shipping.Configuration.Amazon
{
    /// <summary>
    /// Die Amazon-Einstellungen einer Versandart in tVersandschnittstellenkonfiguration, unter Schlüsseln mit dem
    /// Präfix "Amazon.".
    /// </summary>
    public class AmazonShippingConfigurationRepository : ShippingConfigurationModelRepository
    {
        public AmazonShippingConfigurationRepository()
            : base("Amazon.")
        {
        }

        public new AmazonShippingConfigurationModel Load(int kVersandArt)
        {
            return (AmazonShippingConfigurationModel)base.Load(kVersandArt);
        }

        protected override CylatroShippingConfigurationModel Create(int kVersandArt)
        {
            return new AmazonShippingConfigurationModel(kVersandArt);
        }
    }
}
