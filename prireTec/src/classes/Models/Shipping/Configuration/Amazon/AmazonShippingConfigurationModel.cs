namespace prireTec.classes.Models.Shipping.Configuration.Amazon
{
    /// <summary>
    /// Die Einstellungen einer Versandart für den Versand mit Prime durch den Verkäufer (Amazon).
    /// </summary>
    public class AmazonShippingConfigurationModel : CylatroShippingConfigurationModel
    {
        public AmazonShippingConfigurationModel(int kVersandArt)
            : base(kVersandArt)
        {
        }
    }
}
