using prireTec.classes.Models.Shipping.Configuration.Amazon;

namespace prireTec.classes.Models.Shipping.Amazon
{
    /// <summary>
    /// Lädt die Amazon-Einstellungen einer Versandart.
    /// </summary>
    public interface IAmazonShippingRepository
    {
        AmazonShippingConfigurationModel Load(int kVersandArt);
    }
}
