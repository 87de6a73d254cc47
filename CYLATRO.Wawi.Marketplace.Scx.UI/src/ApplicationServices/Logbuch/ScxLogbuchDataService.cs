using System.Collections.ObjectModel;
using System.Linq.Expressions;
using DevExpress.Mvvm.Native;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Repositories;
using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ApplicationServices.Logbuch;

/// <summary>
/// Implementation of logbook data service.
/// </summary>
public class ScxLogbuchDataService : IScxLogbuchDataService<ScxLogbuchItemViewModel, ScxLogbuchSitzungItemViewModel>
{
    /// <summary>
    /// Only sessions of this type belong to this connector; every session query is limited to it
    /// before any caller filter applies.
    /// </summary>
    private const int ScxSitzungsTyp = 8;

    private readonly IScxLogbuchDbContext _dbContext;

    /// <summary>
    /// Initializes a new instance of the <see cref="ScxLogbuchDataService"/> class.
    /// </summary>
    /// <param name="dbcontext">The database context.</param>
    public ScxLogbuchDataService(IScxLogbuchDbContext dbcontext)
    {
        _dbContext = dbcontext;
    }

    /// <summary>
    /// Gets the logbook entries for a specific session.
    /// </summary>
    /// <param name="sitzungsId">The session ID.</param>
    /// <param name="filter">Additional filter.</param>
    /// <returns>Collection of logbook entries.</returns>
    public ObservableCollection<ScxLogbuchItemViewModel> GetLogbuch(int sitzungsId, Expression<Func<ScxLogbuchEntity, bool>>? filter = null)
    {
        var query = _dbContext.SearchModel
            .Where(x => x.LogSitzung == sitzungsId);

        // The caller filter narrows the session's entries further and cannot widen the query
        // beyond this session.
        if (filter is not null)
            query = query.Where(filter);

        // Join with sellerShops to get shop name
        var result = query
            .GroupJoin(
                _dbContext.SearchSellerShops,
                log => log.ShopId,
                shop => shop.ShopId,
                (log, shops) => new { log, shops })
            .SelectMany(
                x => x.shops.DefaultIfEmpty(),
                (x, shop) => new { x.log, shop })
            .OrderByDescending(x => x.log.TimeStamp)
            .Select(x => new
            {
                x.log,
                ShopName = x.shop != null ? x.shop.Name : null,
            })
            .AsEnumerable()
            .Select(x => new ScxLogbuchItemViewModel(x.log, x.ShopName ?? string.Empty));

        // The query runs here, once: the database does the outer join with shops and the sort
        // newest first, then each row becomes a view model in memory. A log entry whose ShopId
        // matches no seller shop is kept, with an empty shop name; one matching several shops
        // appears once per shop.
        return result.ToObservableCollection();
    }

    /// <summary>
    /// Gets logbook entries based on session criteria.
    /// </summary>
    /// <param name="sitzungFilter">Filter criteria for sessions.</param>
    /// <param name="logFilter">Filter criteria for logs.</param>
    /// <returns>Collection of logbook entries matching the criteria.</returns>
    public ObservableCollection<ScxLogbuchItemViewModel> GetLogbuchBySitzungFilter(Expression<Func<ScxLogbuchSitzungEntity, bool>> sitzungFilter, Expression<Func<ScxLogbuchEntity, bool>>? logFilter = null)
    {
        var sitzungQuery = _dbContext.SearchSitzungen
            .Where(x => x.SitzungsTyp == ScxSitzungsTyp);

        // Without a session filter, entries of all sessions of the connector type are returned.
        if (sitzungFilter is not null)
            sitzungQuery = sitzungQuery.Where(sitzungFilter);

        // Session ids are loaded into memory first, so the log query below sends them as a list
        // for Contains. An empty list yields no log entries.
        var sitzungIds = sitzungQuery
            .Select(s => s.Id)
            .ToList();

        var query = _dbContext.SearchModel
            .Where(log => sitzungIds.Contains(log.LogSitzung));

        // Applied before the shop join, so it can test only log entry fields.
        if (logFilter is not null)
            query = query.Where(logFilter);

        // Join with sellerShops to get shop name
        var result = query
            .GroupJoin(
                _dbContext.SearchSellerShops,
                log => log.ShopId,
                shop => shop.ShopId,
                (log, shops) => new { log, shops })
            .SelectMany(
                x => x.shops.DefaultIfEmpty(),
                (x, shop) => new { x.log, shop })
            .OrderByDescending(x => x.log.TimeStamp)
            .Select(x => new
            {
                x.log,
                ShopName = x.shop != null ? x.shop.Name : null,
            })
            .AsEnumerable()
            .Select(x => new ScxLogbuchItemViewModel(x.log, x.ShopName ?? string.Empty));

        return result.ToObservableCollection();
    }

    /// <summary>
    /// Gets all logbook sessions with optional filter.
    /// </summary>
    /// <param name="filter">Optional filter expression.</param>
    /// <returns>Collection of logbook session items.</returns>
    public ObservableCollection<ScxLogbuchSitzungItemViewModel> GetScxLogbuchSitzungen(Expression<Func<ScxLogbuchSitzungEntity, bool>>? filter = null)
    {
        var query = _dbContext.SearchSitzungen
            .Where(x => x.SitzungsTyp == ScxSitzungsTyp);

        if (filter is not null)
            query = query.Where(filter);

        // Sessions are fetched after the database filters and are sorted newest StartTime first in
        // memory, not by the database.
        var queryResult = query.AsEnumerable()
            .OrderByDescending(x => x.StartTime)
            .Select(item => new ScxLogbuchSitzungItemViewModel(item));

        return queryResult.ToObservableCollection();
    }
}
