using System.Data;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;

namespace CYLATRO.Wawi.Sync.Core.Services.Scx;

/// <summary>
/// What the steps of one seller shop's SCX queue share: the connection, the shop's log and the step counts of the run.
/// </summary>
public class ScxContext
{
    public ScxContext(IDbConnection connection, IScxLogger logger, int shopId)
    {
        Connection = connection;
        Logger = logger;
        ShopId = shopId;
        StepInformationService = new ScxShareableStepInformationService();
    }

    public IDbConnection Connection { get; }

    public IScxLogger Logger { get; }

    /// <summary>The seller shop (dbo.tShop.kShop) that the queue syncs.</summary>
    public int ShopId { get; }

    /// <summary>The counts of the run's steps; the sync dialog hands all queues of a run the same one.</summary>
    public ScxShareableStepInformationService StepInformationService { get; set; }
}
