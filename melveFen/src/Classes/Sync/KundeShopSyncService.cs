using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Sync.Contracts.ApplicationServices;
using melveFen.ControllerClasses.Connector.Abgleich;
using prireTec.classes.ConnectorClasses.Exceptions;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Sync;

/// <summary>
/// Sends the Wawi's customers to an online shop through the shop's connector, as 036's CYLATRO_ConnectorKundenPush does.
/// </summary>
public class KundeShopSyncService : ISyncService
{
    public Task SendKundeAsync(KundeKey kunde, ShopKey shop)
    {
        return Task.Run(() =>
        {
            if (!ConnectionFactory.GetConnection(new drameTor(shop.kShop), out Connector connector, out string fehler))
            {
                throw new ConnectorException("Fehler beim Verbindungsaufbau: " + fehler);
            }

            connector.PushCustomer(new cylatroKunde(kunde.kKunde));
        });
    }

    /// <summary>
    /// Activates the customer in the shop in the customer group, through the shop's connector (as the shop's customer
    /// activation does, 036's CYLATRO_ConnectorKundenAktivieren).
    /// </summary>
    public void ChangeKundengruppe(KundeKey kunde, ShopKey shop, KundenGruppeKey kundengruppe)
    {
        if (!ConnectionFactory.GetConnection(new drameTor(shop.kShop), out Connector connector, out string fehler))
        {
            throw new ConnectorException("Fehler beim Verbindungsaufbau: " + fehler);
        }

        connector.ActivateCustomers(new[] { new KeyValuePair<int, int>(kunde.kKunde, kundengruppe.kKundenGruppe) });
    }
}
