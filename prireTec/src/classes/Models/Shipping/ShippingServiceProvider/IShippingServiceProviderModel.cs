using prireTec.classes.solsaTec.Shipping;

namespace prireTec.classes.Models.Shipping.ShippingServiceProvider
{
    /// <summary>
    /// Ein Versanddienstleister, wie die Auswahllisten der Konten und der Versandkonfiguration ihn zeigen.
    /// </summary>
    public interface IShippingServiceProviderModel
    {
        int kShippingServiceProvider { get; }

        string Name { get; }

        cylatroShippingserviceproviderBase.ShippingServiceProviderType nShippingServiceProviderType { get; }
    }
}
