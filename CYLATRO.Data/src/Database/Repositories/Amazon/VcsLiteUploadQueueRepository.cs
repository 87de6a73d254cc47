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

        /// <summary>The entries uploaded: their state and the time of the upload.</summary>
        public void SetUploadSuccessful(IEnumerable<int> queueIds, int status)
        {
            _connection.ExecuteNonQuery(@"UPDATE Amazon.tVcsLiteUploadQueue
SET tVcsLiteUploadQueue.nStatus = @Status, tVcsLiteUploadQueue.cMeldung = NULL, tVcsLiteUploadQueue.dUploadErfolgtUtc = GETUTCDATE(),
	tVcsLiteUploadQueue.dLetzteStatusAenderung = GETUTCDATE()
WHERE tVcsLiteUploadQueue.kVcsLiteUploadQueue IN @Ids", new { Status = status, Ids = queueIds.ToList() });
        }

        /// <summary>A failed upload try of each entry.</summary>
        public void IncreaseQueueVersuche(IEnumerable<int> queueIds)
        {
            _connection.ExecuteNonQuery(@"UPDATE Amazon.tVcsLiteUploadQueue SET tVcsLiteUploadQueue.nUploadVersuche = tVcsLiteUploadQueue.nUploadVersuche + 1,
	tVcsLiteUploadQueue.dLetzteStatusAenderung = GETUTCDATE()
WHERE tVcsLiteUploadQueue.kVcsLiteUploadQueue IN @Ids", new { Ids = queueIds.ToList() });
        }

        /// <summary>A failed upload try of the entry, with its reason.</summary>
        public void IncreaseQueueVersucheWithMessage(int queueId, string message)
        {
            _connection.ExecuteNonQuery(@"UPDATE Amazon.tVcsLiteUploadQueue SET tVcsLiteUploadQueue.nUploadVersuche = tVcsLiteUploadQueue.nUploadVersuche + 1,
	tVcsLiteUploadQueue.cMeldung = @Meldung, tVcsLiteUploadQueue.dLetzteStatusAenderung = GETUTCDATE()
WHERE tVcsLiteUploadQueue.kVcsLiteUploadQueue = @Id", new { Meldung = message, Id = queueId });
        }

        /// <summary>The entries whose PDF is missing are printed again (<see cref="PrintAgain"/>).</summary>
        public void PrintAgainWhenDateExpired(IEnumerable<int> queueIds, int status)
        {
            PrintAgain(queueIds, status);
        }

        /// <summary>The waiting entries whose Amazon account is gone get the message.</summary>
        public void SetMessageForMissingUser(string message)
        {
            _connection.ExecuteNonQuery(@"UPDATE Amazon.tVcsLiteUploadQueue SET tVcsLiteUploadQueue.cMeldung = @Meldung
WHERE tVcsLiteUploadQueue.nStatus < 4 AND NOT EXISTS (SELECT 1 FROM dbo.pf_user WHERE pf_user.kUser = tVcsLiteUploadQueue.kUser)", new { Meldung = message });
        }
    }
}
