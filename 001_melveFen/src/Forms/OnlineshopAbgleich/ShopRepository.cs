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
        return connection.Query<ShopEntity>("SELECT kShop, cName, nTyp FROM dbo.tShop WHERE nGesperrt = 0 ORDER BY cName").ToList();
    }
}
