using System.Collections.Generic;
using CYLATRO.Database.Entities.Amazon;

namespace CYLATRO.Database.Repositories.Amazon
{
    /// <summary>
    /// The printed entries of the IDU upload queue that wait for their upload to Amazon, with their PDFs; a credit note with the
    /// number of the invoice it corrects.
    /// </summary>
    public class IduUploadRepository
    {
        /// <summary>The state of a queue entry whose PDF is printed (as the PDF creation sets it).</summary>
        private const int Gedruckt = 2;

        private readonly IDatabaseConnection _connection;

        public IduUploadRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>The account's printed entries, oldest first.</summary>
        public IEnumerable<int> GetEntitieIds(int userId, int documentType)
        {
            return _connection.Query<int>(@"SELECT tIduUploadQueue.kIduUploadQueue FROM Amazon.tIduUploadQueue
WHERE tIduUploadQueue.kUser = @UserId AND tIduUploadQueue.nStatus = @Status ORDER BY tIduUploadQueue.kIduUploadQueue",
                new { UserId = userId, Status = Gedruckt });
        }

        public IEnumerable<IduUploadEntity> GetEntities(List<int> queueIds)
        {
            return _connection.Query<IduUploadEntity>(@"SELECT q.kIduUploadQueue AS IduUploadQueueId, q.kFile AS FileId, q.cDateiname AS FileName,
    tFile.bFile AS Data, q.kBeleg AS BelegId, q.nUploadVersuche AS UploadVersuche, q.nBelegtyp AS Belegtyp, q.cBelegnummer AS Belegnummer,
    tRechnung.cRechnungsnr AS Bezugsbelegnummer, q.cOrderId AS OrderId, q.kUser AS UserId
FROM Amazon.tIduUploadQueue AS q
LEFT JOIN dbo.tFile ON tFile.kFile = q.kFile
LEFT JOIN dbo.tgutschrift ON q.nBelegtyp = 1 AND tgutschrift.kGutschrift = q.kBeleg
LEFT JOIN Rechnung.tRechnung ON tRechnung.kRechnung = tgutschrift.kRechnung
WHERE q.kIduUploadQueue IN @Ids", new { Ids = queueIds });
        }
    }
}
