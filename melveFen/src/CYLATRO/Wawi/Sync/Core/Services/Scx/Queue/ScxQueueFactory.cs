using System.Data;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;

namespace CYLATRO.Wawi.Sync.Core.Services.Scx.Queue;

/// <summary>
/// Builds the SCX sync's queue of a seller shop: its steps are the kinds that the first commit names for SCX (the orders
/// that the seller receives from its channels).
/// </summary>
public static class ScxQueueFactory
{
    public static ScxQueue CreateScxAbgleichQueue(IDbConnection connection, IScxLogger logger, int shopId)
    {
        var context = new ScxContext(connection, logger, shopId);
        var orders = new ScxSyncStep(
            SyncStepType.Order,
            SyncStepMode.EMPFANGEN,
            new SyncStepInformation { StepId = 1, ShopId = shopId, StepType = SyncStepType.Order });
        return new ScxQueue(context, new[] { orders });
    }
}
