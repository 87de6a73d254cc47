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

        /// <summary>The entries uploaded: their state and the time of the upload.</summary>
        public void SetUploadSuccessful(IEnumerable<int> queueIds, int status)
        {
            _connection.ExecuteNonQuery(@"UPDATE Amazon.tIduUploadQueue
SET tIduUploadQueue.nStatus = @Status, tIduUploadQueue.cMeldung = NULL, tIduUploadQueue.dUploadErfolgtUtc = GETUTCDATE(),
	tIduUploadQueue.dLetzteStatusAenderung = GETUTCDATE()
WHERE tIduUploadQueue.kIduUploadQueue IN @Ids", new { Status = status, Ids = queueIds.ToList() });
        }

        /// <summary>A failed upload try of each entry.</summary>
        public void IncreaseQueueVersuche(IEnumerable<int> queueIds)
        {
            _connection.ExecuteNonQuery(@"UPDATE Amazon.tIduUploadQueue SET tIduUploadQueue.nUploadVersuche = tIduUploadQueue.nUploadVersuche + 1,
	tIduUploadQueue.dLetzteStatusAenderung = GETUTCDATE()
WHERE tIduUploadQueue.kIduUploadQueue IN @Ids", new { Ids = queueIds.ToList() });
        }

        /// <summary>A failed upload try of the entry, with its reason.</summary>
        public void IncreaseQueueVersucheWithMessage(int queueId, string message)
        {
            _connection.ExecuteNonQuery(@"UPDATE Amazon.tIduUploadQueue SET tIduUploadQueue.nUploadVersuche = tIduUploadQueue.nUploadVersuche + 1,
	tIduUploadQueue.cMeldung = @Meldung, tIduUploadQueue.dLetzteStatusAenderung = GETUTCDATE()
WHERE tIduUploadQueue.kIduUploadQueue = @Id", new { Meldung = message, Id = queueId });
        }

        /// <summary>The entries whose PDF is missing are printed again (<see cref="PrintAgain"/>).</summary>
        public void PrintAgainWhenDateExpired(IEnumerable<int> queueIds, int status)
        {
            PrintAgain(queueIds, status);
        }

        /// <summary>The waiting entries whose Amazon account is gone get the message.</summary>
        public void SetMessageForMissingUser(string message)
        {
            _connection.ExecuteNonQuery(@"UPDATE Amazon.tIduUploadQueue SET tIduUploadQueue.cMeldung = @Meldung
WHERE tIduUploadQueue.nStatus < 4 AND NOT EXISTS (SELECT 1 FROM dbo.pf_user WHERE pf_user.kUser = tIduUploadQueue.kUser)", new { Meldung = message });
        }
    }
}
