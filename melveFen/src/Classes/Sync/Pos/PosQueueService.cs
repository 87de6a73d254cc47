/*
 * Loads pending POS queue entries, up to a configured maximum, and pairs each one with the
 * processing steps it still has to run. GetQueueStepMapping marks the loaded entries as in
 * progress. It then builds a fresh list of all steps for each entry and keeps only those at or
 * after the step recorded as failed, in order of their Sort value.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Pos;
using CYLATRO.Database.Repositories.Pos;
using melveFen.Classes.Sync.PosOrderSteps;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;

namespace melveFen.Classes.Sync.Pos
{
    public class PosQueueService
    {
        private readonly IDatabaseConnection _connection;
        private readonly PosLogger           _logger;
        private readonly QueueRepository     _repository;
        private readonly int                 _maxCount;

        public PosQueueService(IDatabaseConnection connection, int maxCount, PosLogger logger)
        {
            _connection = connection;
            _logger     = logger;
            _repository = new QueueRepository(connection);
            _maxCount   = maxCount;
        }

        public IList<PosQueueStepMapping> GetQueueStepMapping()
        {
            // _maxCount limits how many entries are loaded in a single call.
            var queueEntities = _repository.FindAllByMaxCount(_maxCount);

            if(queueEntities.Any() == false)
            {
                return new List<PosQueueStepMapping>();
            }

            // The loaded entries are marked as in progress before their step lists are built. If
            // nothing is found, the method returns early and no marking happens.
            _repository.MarkAsInBearbeitung(queueEntities);

            // A step is kept only if its Sort is not below the entry's FailedStep cast to
            // PosStepType, so processing resumes at the failed step, and the kept steps are
            // ordered by Sort.
            return queueEntities.Select(queueEntity => new PosQueueStepMapping(queueEntity, GetAllSteps(queueEntity).Where(item => item.Sort >= (PosStepType)queueEntity.FailedStep).OrderBy(item => item.Sort).ToList())).ToList();
        }

        private List<IPosStep> GetAllSteps(QueueEntity queueEntity)
        {
            // New step instances are created for each queue entry. The order of this list does not
            // matter, because the caller sorts the steps by Sort.
            return new List<IPosStep>
                   {
                       new RoundingErrorStep(_connection, queueEntity), new DeliveryStep(_connection, queueEntity, _logger), new InvoicePrintStep(_connection, queueEntity, _logger)
                   };
        }
    }
}
