namespace melveFen.Classes.Sync
{
    using prireTec;
    using prireTec.classes.solsaTec;
    using CYLATRO.Database;
    using CYLATRO.Database.Entities.Pos;
    using CYLATRO.Shared.Extensions;
    using CYLATRO.Wawi.Sync.Core.Logging;
    using CYLATRO.Wawi.Sync.Core.Services.Pos;
    using System;
    using System.Linq;

    /// <summary>
    /// Represents a service for handling orders in the POS queue.
    /// </summary>
    public class SyncOrderCreationQueueService
    {
        #region Fields

        /// <summary>
        /// Stores the database connection.
        /// </summary>
        private readonly IDatabaseConnection dbc;

        /// <summary>
        /// Store the max count for queue entities for an error.
        /// </summary>
        private readonly int MaxQueueErrorCount;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SyncOrderCreationQueueService"/> class.
        /// </summary>
        public SyncOrderCreationQueueService(IDatabaseConnection connection)
        {
            this.dbc = connection;
            // Entries are retried while their count is within 3; HandleOrderError with maxError
            // sets the count to 4 to end retries at once.
            this.MaxQueueErrorCount = 3;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs the sync proccess.
        /// </summary>
        public void Run()
        {
            // One logger serves the whole batch and is disposed after all entries are processed.
            using (var logger = LoggerFactory.CreateSilentPos(prireTec.DbaLayer.Logging.Sync.Repository.Business.SyncCallType.CreateOrder, typeof(SyncOrderCreationQueueService)))
            {
                foreach (var item in new PosQueueService(this.dbc, this.MaxQueueErrorCount, logger).GetQueueStepMapping())
                {
                    this.Process(item);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Processes the POS order
        /// </summary>
        /// <param name="mapping">The mapping.</param>
        private void Process(PosQueueStepMapping mapping)
        {
            // Without an order id the order is looked up by external order number and may be null;
            // a null order still goes through the steps.
            var order = mapping.QueueEntry.AuftragId <= 0 ? cylatroBestellungList.FindByInetBestellNr(mapping.Order.ExternalOrderNumber).FirstOrDefault() : new cylatroBestellung(mapping.QueueEntry.AuftragId);

            // A found order without a positive key is treated as already in processing and is
            // taken out of retries instead of being counted as one attempt.
            if (order != null && order.kBestellung <= 0)
            {
                HandleOrderError(mapping.QueueEntry, mapping.QueueEntry.FailedStep, $"Abbruch der POS Verarbeitung. Auftrag wird bereits verarbeitet: {mapping.QueueEntry.AuftragId}", true);
                return;
            }

            foreach (var posStep in mapping.Steps)
            {
                try
                {
                    // Steps run in sort order; the first failure stores that step so the next run
                    // starts there, and later steps are not run.
                    posStep.Run(order, mapping.Order);
                }
                catch (Exception exc)
                {
                    HandleOrderError(mapping.QueueEntry, (int)posStep.Sort, exc.Message, false);
                    return;
                }
            }

            // The queue entry is deleted only after every remaining step succeeded.
            this.dbc.Delete(mapping.QueueEntry.Yield());
        }

        /// <summary>
        /// Sets the error status of the entry in the POS queue table.
        /// </summary>
        /// <param name="queueEntity"> The queue entity.</param>
        /// <param name="step"> The failed step.</param>
        /// <param name="message"> The error message.</param>
        /// <param name="maxError"> Optional.   Flag to bridge the count to the max count, to get out from the process.</param>
        private void HandleOrderError(QueueEntity queueEntity, int step, string message, bool maxError = false)
        {
            // The step and message overwrite any earlier failure, so only the latest error is
            // kept.
            queueEntity.FailedStep = step;
            queueEntity.Fehler = message;

            if (maxError)
            {
                // Setting the count one above the maximum makes the entry fall outside the fetch
                // limit on the next run.
                queueEntity.Count = (byte)(this.MaxQueueErrorCount + 1);
            }
            else
            {
                // The count is a byte, so the cast would wrap past 255; with a maximum of 3
                // entries stop being fetched long before that.
                queueEntity.Count = (byte)(queueEntity.Count + 1);
            }

            this.dbc.CreateOrUpdate(queueEntity.Yield());
        }

        #endregion
    }
}
