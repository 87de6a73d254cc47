using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;

namespace melveFen.Forms.OnlineshopAbgleich;

/// <summary>
/// Reads the shops of dbo.tShop for the sync dialogs; blocked shops take part in no sync.
/// </summary>
public class ShopRepository(IDbConnection connection)
{
    public List<ShopEntity> GetShopEntities()
    {
        const string sql = "SELECT kShop, cName, nTyp FROM dbo.tShop WHERE nGesperrt = 0 ORDER BY cName";
        // The caller's own connection where it is the data layer's (its session), else one on its connection string.
        return (connection is IDatabaseConnection database ? database.Query<ShopEntity>(sql) : connection.Query<ShopEntity>(sql)).ToList();
    }
}
