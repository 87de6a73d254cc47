using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Database.Repositories.Amazon
{
    /// <summary>
    /// The VCS Lite upload queue (Amazon.tVcsLiteUploadQueue: the VCS Lite invoices and credit notes that are uploaded to Amazon), on the session its caller hands in.
    /// </summary>
    public class VcsLiteUploadQueueRepository
    {
        private readonly IDatabaseConnection _connection;

        public VcsLiteUploadQueueRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Queues the entries again from the state <paramref name="status"/> (0: to be printed, 3: to be uploaded): the
        /// message is cleared and the tries of the step that is run again start anew.
        /// </summary>
        public void PrintAgain(IEnumerable<int> queueIds, int status)
        {
            _connection.ExecuteNonQuery(@"UPDATE Amazon.tVcsLiteUploadQueue
SET tVcsLiteUploadQueue.nStatus = @Status,
	tVcsLiteUploadQueue.cMeldung = NULL,
	tVcsLiteUploadQueue.nAusgabeVersuche = CASE WHEN @Status = 0 THEN 0 ELSE tVcsLiteUploadQueue.nAusgabeVersuche END,
	tVcsLiteUploadQueue.nUploadVersuche = 0,
	tVcsLiteUploadQueue.dLetzteStatusAenderung = GETUTCDATE()
WHERE tVcsLiteUploadQueue.kVcsLiteUploadQueue IN @Ids", new { Status = status, Ids = queueIds.ToList() });
        }
    }
}
