using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database.Dao;
using CYLATRO.Database.Entities.Amazon;

namespace CYLATRO.Database.Repositories.Amazon
{
    /// <summary>
    /// The printed entries of the VCS Lite upload queue that wait for their upload to Amazon, with their PDFs and the VCS Lite
    /// data of their documents.
    /// </summary>
    public class VcsLiteUploadRepository
    {
        /// <summary>The state of a queue entry whose PDF is printed (as the PDF creation sets it).</summary>
        private const int Gedruckt = 2;

        private readonly IDatabaseConnection _connection;

        public VcsLiteUploadRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>The account's printed entries, oldest first.</summary>
        public IEnumerable<int> GetEntitieIds(int userId, AmazonMaschineUploadType uploadType)
        {
            return _connection.Query<int>(@"SELECT tVcsLiteUploadQueue.kVcsLiteUploadQueue FROM Amazon.tVcsLiteUploadQueue
WHERE tVcsLiteUploadQueue.kUser = @UserId AND tVcsLiteUploadQueue.nStatus = @Status ORDER BY tVcsLiteUploadQueue.kVcsLiteUploadQueue",
                new { UserId = userId, Status = Gedruckt });
        }

        public IEnumerable<VcsLiteUploadEntity> GetEntities(List<int> queueIds)
        {
            return _connection.Query<VcsLiteUploadEntity>(@"SELECT q.kVcsLiteUploadQueue AS VcsLiteUploadQueueId, q.kFile AS FileId, q.cDateiname AS FileName,
    tFile.bFile AS Data, q.kExternerBeleg AS ExternerBelegId, q.nUploadVersuche AS UploadVersuche, q.nBelegtyp AS Belegtyp,
    q.cBelegnummer AS Belegnummer, Vcs.OriginalVatInvoiceNumber AS Bezugsbelegnummer, q.cOrderId AS OrderId, q.kUser AS UserId,
    Vcs.ShippingID, Vcs.TransactionID AS TransactionId, tExternerBeleg.fSummeBrutto AS TotalAmount, Vcs.fSteuer AS TotalVatAmount
FROM Amazon.tVcsLiteUploadQueue AS q
LEFT JOIN dbo.tFile ON tFile.kFile = q.kFile
LEFT JOIN Rechnung.tExternerBeleg ON tExternerBeleg.kExternerBeleg = q.kExternerBeleg
OUTER APPLY (SELECT MAX(tVcsLite.OriginalVatInvoiceNumber) AS OriginalVatInvoiceNumber, MAX(tVcsLite.ShippingID) AS ShippingID,
        MAX(tVcsLite.TransactionID) AS TransactionID,
        SUM(tVcsLite.ItemVatAmount + tVcsLite.ItemPromoVatAmount + tVcsLite.ShippingVatAmount + tVcsLite.ShippingPromoVatAmount
            + tVcsLite.GiftWrapVatAmount + tVcsLite.GiftPromoVatAmount) AS fSteuer
    FROM Amazon.tVcsLite WHERE tVcsLite.kExternerBeleg = q.kExternerBeleg) AS Vcs
WHERE q.kVcsLiteUploadQueue IN @Ids", new { Ids = queueIds });
        }
    }
}
