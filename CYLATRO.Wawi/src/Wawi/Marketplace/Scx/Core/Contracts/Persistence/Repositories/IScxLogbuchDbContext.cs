using System.Linq;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Repositories
{
    /// <summary>
    /// The SCX log as queries: entries, sessions and seller shops.
    /// </summary>
    public interface IScxLogbuchDbContext
    {
        IQueryable<ScxLogbuchEntity> SearchModel { get; }
        IQueryable<ScxLogbuchSitzungEntity> SearchSitzungen { get; }
        IQueryable<ScxSellerShopEntity> SearchSellerShops { get; }
    }
}
