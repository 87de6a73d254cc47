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

    /// <summary>
    /// Puts the customer into the customer group in the shop (the workflow action "Onlineshop Kundengruppe setzen"); fails
    /// with the shop's error when it does not go through.
    /// </summary>
    void ChangeKundengruppe(KundeKey kunde, ShopKey shop, KundenGruppeKey kundengruppe);
}
