using System;
using System.Runtime.ExceptionServices;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using Newtonsoft.Json;
using prireTec.classes.solsaTec.Verkauf;

namespace CYLATRO.Wawi.Sync.Core.Services.Pos;

/// <summary>
/// Base of the POS order steps: the step's database connection and the queue entry of the POS order it runs for, whose
/// POS shop the step works for.
/// </summary>
public abstract class PosStepBase : IPosStep
{
    protected PosStepBase(IDatabaseConnection connection, QueueEntity queueEntity)
    {
        Connection = connection;
        QueueEntity = queueEntity;
    }

    /// <inheritdoc/>
    public PosStepType Sort { get; protected set; }

    protected IDatabaseConnection Connection { get; }

    protected QueueEntity QueueEntity { get; }

    /// <summary>The POS shop of the queue entry.</summary>
    protected int ShopId => QueueEntity.ShopId;

    /// <inheritdoc/>
    public abstract void Run(cylatroAuftrag auftrag, OrderEntity orderEntity);

    /// <summary>
    /// Passes the step's failure on: the step's queue entry is written (Pos.tQueue) with the step to resume at, the error,
    /// the POS order and the Wawi order it ran for (so the queue's run finds the order by its key), and the exception is
    /// thrown on unchanged.
    /// </summary>
    protected void HandleExceptionAndThrow(Exception exception, OrderEntity orderEntity, int auftragId)
    {
        if (auftragId > 0)
        {
            QueueEntity.AuftragId = auftragId;
        }

        QueueEntity.FailedStep = (int)Sort;
        QueueEntity.Fehler = exception.Message;
        QueueEntity.OrderData = JsonConvert.SerializeObject(orderEntity);
        Connection.CreateOrUpdate(new[] { QueueEntity });

        ExceptionDispatchInfo.Capture(exception).Throw();
    }
}
