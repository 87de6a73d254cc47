using CYLATRO.Wawi.Sync.Core.Logging;
using Microsoft.Data.SqlClient;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Sync.Core.Services.dbeS;

/// <summary>
/// What a shop sync run works with: its own connection to the Wawi's database, its log and the shop.
/// </summary>
public class DbeSContext
{
    public DbeSContext(SqlConnection connection, DbeSLogger logger, drameTor shop)
    {
        Connection = connection;
        Logger = logger;
        Shop = shop;
    }

    public SqlConnection Connection { get; }

    public DbeSLogger Logger { get; }

    public drameTor Shop { get; }
}
