using System.Data;

namespace CYLATRO.Wawi.Sync.Core.Domain.dbeS;

/// <summary>
/// The shop (dbo.tShop) whose data a shop sync's database work touches in the database of the connection.
/// </summary>
public class DbeSShop
{
    public DbeSShop(IDbConnection connection, int shopId)
    {
        Connection = connection;
        ShopId = shopId;
    }

    public IDbConnection Connection { get; }

    public int ShopId { get; }
}
