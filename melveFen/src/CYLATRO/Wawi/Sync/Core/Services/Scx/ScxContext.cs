using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Dtos.Shop;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Services.Scx;

/// <summary>
/// What the steps of one seller shop's SCX queue share: the connection, the shop's log, the repositories on the connection
/// and the step counts of the run.
/// </summary>
public class ScxContext
{
    private readonly Dictionary<string, Stopwatch> _stopwatches = new Dictionary<string, Stopwatch>();
    private IList<ScxSellerShopDto> _activeShops;

    public ScxContext(IDbConnection connection, IScxLogger logger, int shopId)
    {
        Connection = connection;
        Logger = logger as ScxLogger ?? new ScxLogger(logger);
        ShopId = shopId;
        StepInformationService = new ScxShareableStepInformationService();
        DatabaseAdapter = new ScxDatabaseAdapter(new ScxSqlLoggerAdapter(Logger, connection));
    }

    public IDbConnection Connection { get; }

    /// <summary>The shop's log of the run, as the SCX sync services write into it.</summary>
    public ScxLogger Logger { get; }

    /// <summary>The repositories on <see cref="Connection"/>.</summary>
    public ScxDatabaseAdapter DatabaseAdapter { get; }

    /// <summary>The run's stopwatch of that name (one per name), which the services time their parts with.</summary>
    public Stopwatch GetStopwatch(string name)
    {
        if (!_stopwatches.TryGetValue(name, out var stopwatch))
        {
            _stopwatches[name] = stopwatch = new Stopwatch();
        }

        return stopwatch;
    }

    /// <summary>The seller shops that are not blocked, read once a run.</summary>
    public IList<ScxSellerShopDto> ActiveShops => _activeShops ??= DatabaseAdapter.Execute(r => r.ShopRepository.FindActive())
        .Select(shop => new ScxSellerShopDto
        {
            ShopScx = new ShopScxDto { ShopId = new ShopKey(shop.ShopId), SellerId = shop.SellerId, SaveDocuments = shop.SaveDocuments, ZahlungsartId = shop.ZahlungsartId },
            Channel = new ScxChannelDto { Name = shop.Channel, DisplayName = shop.ChannelDisplayName }
        })
        .ToList();

    /// <summary>The seller shop (dbo.tShop.kShop) that the queue syncs.</summary>
    public int ShopId { get; }

    /// <summary>The counts of the run's steps; the sync dialog hands all queues of a run the same one.</summary>
    public ScxShareableStepInformationService StepInformationService { get; set; }
}
