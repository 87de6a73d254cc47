using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Database.Repositories.Amazon
{
    /// <summary>
    /// The IDU upload queue (Amazon.tIduUploadQueue: the Wawi's own and outside invoices and credit notes that are uploaded to Amazon), on the session its caller hands in.
    /// </summary>
    public class IduUploadQueueRepository
    {
        private readonly IDatabaseConnection _connection;

        public IduUploadQueueRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Queues the entries again from the state <paramref name="status"/> (0: to be printed, 3: to be uploaded): the
        /// message is cleared and the tries of the step that is run again start anew.
        /// </summary>
        public void PrintAgain(IEnumerable<int> queueIds, int status)
        {
            _connection.ExecuteNonQuery(@"UPDATE Amazon.tIduUploadQueue
SET tIduUploadQueue.nStatus = @Status,
	tIduUploadQueue.cMeldung = NULL,
	tIduUploadQueue.nAusgabeVersuche = CASE WHEN @Status = 0 THEN 0 ELSE tIduUploadQueue.nAusgabeVersuche END,
	tIduUploadQueue.nUploadVersuche = 0,
	tIduUploadQueue.dLetzteStatusAenderung = GETUTCDATE()
WHERE tIduUploadQueue.kIduUploadQueue IN @Ids", new { Status = status, Ids = queueIds.ToList() });
        }
    }
}
