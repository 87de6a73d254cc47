namespace melveFen.Classes.Sync
{
    using melveFen.Classes.Sync.PosOrderSteps;
    using CYLATRO.Database;
    using CYLATRO.Database.Entities.Pos;
    using CYLATRO.Database.Repositories.Pos;
    using CYLATRO.Wawi.Sync.Core.Logging;
    using CYLATRO.Wawi.Sync.Core.Services.Pos;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents a service for POS queue operations.
    /// </summary>
    public class PosQueueService
    {
        #region Fields

        /// <summary>
        /// Stores the database connection.
        /// </summary>
        private readonly IDatabaseConnection dbc;

        /// <summary>
        /// Stores the logger instance.
        /// </summary>
        private readonly PosLogger posLogger;

        /// <summary>
        /// Stores the queue repository instance.
        /// </summary>
        private readonly QueueRepository queueEntityRepository;

        /// <summary>
        /// Stores the max queue entity count.
        /// </summary>
        private readonly int queueMaxCount;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PosQueueService"/> class.
        /// </summary>
        public PosQueueService(IDatabaseConnection connection, int maxCount, PosLogger logger)
        {
            this.dbc = connection;
            this.posLogger = logger;
            this.queueEntityRepository = new QueueRepository(connection);
            this.queueMaxCount = maxCount;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets all <see cref="QueueEntity"/> that a needed for processing.
        /// Gets the steps those need to be executed for the POS order.
        /// </summary>
        /// <returns> A list of queue entities to process. </returns>
        public IList<PosQueueStepMapping> GetQueueStepMapping()
        {
            // Only entries whose attempt count is within the maximum are fetched, so entries
            // pushed past it stop being retried.
            var queueEntities = this.queueEntityRepository.FindAllByMaxCount(this.queueMaxCount);

            if (!queueEntities.Any())
            {
                return new List<PosQueueStepMapping>();
            }

            // Entries are marked as in progress before mapping so the same batch is not picked up
            // again while it runs.
            this.queueEntityRepository.MarkAsInBearbeitung(queueEntities);

            return queueEntities.Select(Map).ToList();
        }

        /// <summary>
        /// Gets all needed posOrder steps.
        /// </summary>
        /// <param name="queueEntity"> Queue Entry.</param>
        private List<IPosStep> GetPosOrderSteps(QueueEntity queueEntity)
        {
            // Sort values decide the run order, not the order of this list; every step gets the
            // same queue entry.
            return new List<IPosStep>
            {
                new RoundingErrorStep(this.dbc, queueEntity),
                new DeliveryStep(this.dbc, queueEntity, this.posLogger),
                new InvoicePrintStep(this.dbc, queueEntity, this.posLogger)
            };
        }

        /// <summary>
        /// Maps a <see cref="QueueEntity"/> to a <see cref="PosQueueStepMapping"/>.
        /// </summary>
        /// <param name="queueEntity"> The queue entity.</param>
        private PosQueueStepMapping Map(QueueEntity queueEntity)
        {
            // Steps sorted below the recorded failed step are skipped, so a retry resumes at the
            // step that failed. With FailedStep 0 every step with a non-negative Sort runs.
            return new PosQueueStepMapping(queueEntity, GetPosOrderSteps(queueEntity).Where(item => (int)item.Sort >= queueEntity.FailedStep).OrderBy(item => item.Sort).ToList());
        }

        #endregion
    }
}
