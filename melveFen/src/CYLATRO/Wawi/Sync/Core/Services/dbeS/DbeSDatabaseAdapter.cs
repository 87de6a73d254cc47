using System.Collections.Generic;
using System.Data;
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Domain.dbeS;
using CYLATRO.Wawi.Sync.Core.Logging;
using prireTec.BusinessLayer.Shopverwaltung;

namespace CYLATRO.Wawi.Sync.Core.Services.dbeS;

/// <summary>
/// The Wawi's side of a shop's data that the shop sync keeps: the shop's orders not yet taken over
/// (dbo.tInetBestellung with their positions) and its new customers (dbo.tinetkunde), each only of the shop; values as
/// parameters.
/// </summary>
public class DbeSDatabaseAdapter
{
    private readonly IDbConnection _connection;
    private readonly DbeSShop _shop;
    private readonly DbeSLogger _logger;

    public DbeSDatabaseAdapter(IDbConnection connection, DbeSShop shop, DbeSLogger logger)
    {
        _connection = connection;
        _shop = shop;
        _logger = logger;
    }

    /// <summary>Deletes the shop's orders (and their positions) in the Wawi.</summary>
    public void DeleteWawiBestellungen(List<int> inetBestellungIds)
    {
        foreach (var kInetBestellung in inetBestellungIds)
        {
            var parameter = new { kInetBestellung, kShop = _shop.ShopId };
            Ausfuehren(@"DELETE tInetBestellungPos FROM dbo.tInetBestellungPos
JOIN dbo.tInetBestellung ON tInetBestellung.kInetBestellung = tInetBestellungPos.kInetBestellung
WHERE tInetBestellung.kInetBestellung = @kInetBestellung AND tInetBestellung.kShop = @kShop", parameter);
            Ausfuehren("DELETE FROM dbo.tInetBestellung WHERE kInetBestellung = @kInetBestellung AND kShop = @kShop", parameter);
        }
    }

    /// <summary>Writes the customer group chosen for each of the shop's new customers (the one value the list edits).</summary>
    public void UpdateInetKunden(List<OnlineshopKundeBase> inetKunden)
    {
        foreach (var inetKunde in inetKunden)
        {
            Ausfuehren("UPDATE dbo.tinetkunde SET kKundenGruppe = @kKundenGruppe WHERE kInetkunde = @kInetkunde AND kShop = @kShop",
                new { kKundenGruppe = inetKunde.KundenGruppeId, kInetkunde = inetKunde.InetKundeId, kShop = _shop.ShopId });
        }
    }

    /// <summary>Deletes the shop's new customers in the Wawi.</summary>
    public void DeleteInetKunden(IEnumerable<int> inetKundeIds)
    {
        foreach (var kInetkunde in inetKundeIds)
        {
            Ausfuehren("DELETE FROM dbo.tinetkunde WHERE kInetkunde = @kInetkunde AND kShop = @kShop", new { kInetkunde, kShop = _shop.ShopId });
            _logger.Debug($"Neukunde {kInetkunde} gelöscht.");
        }
    }

    private void Ausfuehren(string sql, object parameter)
    {
        if (_connection is IDatabaseConnection databaseConnection)
        {
            databaseConnection.ExecuteNonQuery(sql, parameter);
            return;
        }

        _connection.ExecuteNonQuery(sql, parameter);
    }
}
