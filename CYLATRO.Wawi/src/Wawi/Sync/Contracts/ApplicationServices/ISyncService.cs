using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Sync.Contracts.ApplicationServices;

/// <summary>
/// Sends the Wawi's records to its online shops (the workflow action "An Onlineshop senden").
/// </summary>
public interface ISyncService
{
    /// <summary>Sends the customer to the shop; fails with the shop's error when it does not go through.</summary>
    Task SendKundeAsync(KundeKey kunde, ShopKey shop);
}
