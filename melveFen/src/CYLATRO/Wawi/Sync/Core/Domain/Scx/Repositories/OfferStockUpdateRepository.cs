using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>
/// Marks SCX offers for the next stock update (in no file, written from the order creation that calls it): an offer whose
/// stock update time (SCX.tOffer.dMengeAktualisiert) is cleared is sent again, as the offers' service marks one.
/// </summary>
public class OfferStockUpdateRepository
{
    private readonly IDbConnection _connection;

    public OfferStockUpdateRepository(IDbConnection connection)
    {
        _connection = connection;
    }

    /// <summary>Marks the shop's offers of the articles.</summary>
    public void SetForUpdateByArtikel(int shopId, IEnumerable<int> artikelIds)
    {
        foreach (var chunk in artikelIds.Distinct().InSetsOf(300))
        {
            var parameters = chunk.Select((artikelId, index) => DbValue.Create($"Artikel{index}", artikelId, DbType.Int32)).ToList();
            var sql = $"UPDATE SCX.tOffer SET dMengeAktualisiert = NULL WHERE kShop = @ShopId AND kArtikel IN ({string.Join(", ", parameters.Select(item => item.ParameterName))});";
            parameters.Add(DbValue.Create("ShopId", shopId, DbType.Int32));
            _connection.ExecuteNonQuery(sql, parameters);
        }
    }
}
