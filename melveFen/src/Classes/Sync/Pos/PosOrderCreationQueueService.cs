/*
 * Works through queued register orders and runs their pending steps against the matching Wawi
 * order. Run asks PosQueueService, which gets the same connection, the retry limit of 3 and a
 * logger, for step mappings, and hands each one to Process. Process resolves the order, runs the
 * mapping's steps in sequence and then either deletes the queue entry or records the failure
 * through UpdateQueue.
 */
using System;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Pos;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Sync.Pos;

/// <summary>
/// PosQueueService, um vorher gelöschte Bestellungen erneut anzulegen
/// </summary>
public class PosOrderCreationQueueService
{
    private readonly IDatabaseConnection _connection;
    private readonly int _maxCount;

    public PosOrderCreationQueueService(IDatabaseConnection connection)
    {
        _connection = connection;
        _maxCount = 3;
    }

    public void Run()
    {
        using (var logger = LoggerFactory.CreateSilentPos(SyncCallType.Pos, typeof(PosOrderCreationQueueService)))
        {
            var queueService = new PosQueueService(_connection, _maxCount, logger);
            var stepMappings = queueService.GetQueueStepMapping();
            foreach (var stepMapping in stepMappings)
            {
                Process(stepMapping);
            }
        }
    }

    #region private methods

    private void Process(PosQueueStepMapping stepMapping)
    {
        // An entry without a positive AuftragId is resolved by the register order's external order
        // number, taking the first hit; otherwise the order is built from the stored id.
        var auftrag =
            stepMapping.QueueEntry.AuftragId <= 0
                ? cylatroAuftragList.FindByExterneAuftragsnummer(stepMapping.Order.ExternalOrderNumber).FirstOrDefault()
                : new cylatroAuftrag(stepMapping.QueueEntry.AuftragId);

        // A missing order or an existing order with a non-positive id disables the entry here.
        if (auftrag == null || auftrag.kBestellung <= 0)
        {
            UpdateQueue(
                stepMapping.QueueEntry,
                stepMapping.QueueEntry.FailedStep,
                $"Der Auftrag mit der Id {stepMapping.QueueEntry.AuftragId} wurde nicht gefunden.", true);
            return;
        }

        // The first step that throws stops the run; its Sort value is stored as FailedStep with
        // the exception message.
        foreach (var step in stepMapping.Steps)
        {
            try
            {
                step.Run(auftrag, stepMapping.Order);
            }
            catch (Exception e)
            {
                UpdateQueue(stepMapping.QueueEntry, (int)step.Sort, e.Message);

                return;
            }
        }

        // The entry is deleted only when every step ran without an exception.
        _connection.Delete(stepMapping.QueueEntry.Yield());
    }

    private void UpdateQueue(QueueEntity queueEntity, int step, string message, bool disableEntry = false)
    {
        queueEntity.FailedStep = step;
        queueEntity.Fehler = message;
        if (disableEntry)
        {
            // One above the limit given to PosQueueService, e.g. 3 + 1 = 4; a normal failure
            // instead adds one to Count.
            queueEntity.Count = (byte)(_maxCount + 1);
        }
        else
        {
            queueEntity.Count += 1;
        }
        _connection.CreateOrUpdate(queueEntity.Yield());
    }

    #endregion
}
