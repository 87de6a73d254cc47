using System.Collections.Generic;
using CYLATRO.Database.Entities.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using Newtonsoft.Json;

namespace CYLATRO.Wawi.Sync.Core.Services.Pos;

/// <summary>
/// An entry of the POS sync's queue with what its run needs: the POS order kept with it and the steps still to run, in
/// their order.
/// </summary>
public class PosQueueStepMapping
{
    public PosQueueStepMapping(QueueEntity queueEntry, IList<IPosStep> steps)
    {
        QueueEntry = queueEntry;
        Steps = steps;
        Order = string.IsNullOrEmpty(queueEntry.OrderData) ? new OrderEntity() : JsonConvert.DeserializeObject<OrderEntity>(queueEntry.OrderData);
    }

    public QueueEntity QueueEntry { get; }

    /// <summary>The POS order of the entry (<see cref="QueueEntity.OrderData"/>).</summary>
    public OrderEntity Order { get; }

    public IList<IPosStep> Steps { get; }
}
