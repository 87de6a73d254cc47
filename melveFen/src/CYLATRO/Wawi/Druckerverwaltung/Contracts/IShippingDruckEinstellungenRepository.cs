using CYLATRO.Wawi.Druckerverwaltung.Domain.ValueObjects;
using ServiceProviderType = CYLATRO.Data.Contracts.TransferObjects.Shipping.ShippingServiceProviderType;

namespace CYLATRO.Wawi.Druckerverwaltung.Contracts
{
    /// <summary>
    /// The stored printer settings of shipping documents.
    /// </summary>
    public interface IShippingDruckEinstellungenRepository
    {
        /// <summary>The carrier's settings for the user at the workstation; null where none are stored.</summary>
        ShippingDruckEinstellungenDto LoadShippingDruckEinstellung(ServiceProviderType serviceProviderType, int kBenutzer, string cRechnername);
    }
}
