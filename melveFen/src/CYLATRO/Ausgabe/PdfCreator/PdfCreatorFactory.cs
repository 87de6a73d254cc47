using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.PdfCreator.Contracts;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Database;
using CYLATRO.Wawi.Amazon.Contracts.Types;

namespace CYLATRO.Ausgabe.PdfCreator
{
    /// <summary>
    /// Makes the PDF creation's jobs (<see cref="PdfCreator"/>): for the chosen documents of an account, or for every
    /// document that waits in a queue to be printed (state New), one job an account (and, in the IDU queue, kind and origin).
    /// </summary>
    internal sealed class PdfCreatorFactory : IPdfCreatorFactory
    {
        private readonly IDatabaseConnection _connection;

        public PdfCreatorFactory(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IEnumerable<IPdfCreator> CreateAmazonPdfCreators()
        {
            return CreateAmazonIduPdfCreators().Concat(CreateAmazonVcsLitePdfCreators()).ToList();
        }

        public IEnumerable<IPdfCreator> CreateAmazonIduPdfCreators()
        {
            return _connection.Query<Wartend>(@"SELECT ISNULL(kUser, 0) AS UserId, nBelegtyp AS Belegtyp, nHerkunftstyp AS Herkunftstyp, kBeleg AS BelegId
FROM Amazon.tIduUploadQueue
WHERE nStatus = @Status", new { Status = 0 })
                .GroupBy(beleg => new { beleg.UserId, beleg.Belegtyp, beleg.Herkunftstyp })
                .Select(gruppe => (IPdfCreator)PdfCreator.Idu(gruppe.Key.UserId, (AmazonUploadQueueBelegtyp)gruppe.Key.Belegtyp, (byte)gruppe.Key.Herkunftstyp, gruppe.Select(beleg => beleg.BelegId).ToList()))
                .ToList();
        }

        public IEnumerable<IPdfCreator> CreateAmazonVcsLitePdfCreators()
        {
            return _connection.Query<Wartend>(@"SELECT ISNULL(kUser, 0) AS UserId, kExternerBeleg AS BelegId
FROM Amazon.tVcsLiteUploadQueue
WHERE nStatus = @Status", new { Status = 0 })
                .GroupBy(beleg => beleg.UserId)
                .Select(gruppe => (IPdfCreator)PdfCreator.VcsLite(gruppe.Key, gruppe.Select(beleg => beleg.BelegId).ToList()))
                .ToList();
        }

        public IEnumerable<IPdfCreator> CreateScxPdfCreators()
        {
            // Stand-in: no file names a queue of the further channels' (SCX) documents to print, so there is no job.
            return new List<IPdfCreator>();
        }

        public IPdfCreator CreateVcs(int userId, List<int> belegIds)
        {
            return PdfCreator.VcsLite(userId, belegIds);
        }

        public IPdfCreator CreateIduWawi(int userId, AmazonUploadQueueBelegtyp belegtyp, List<int> belegIds)
        {
            return PdfCreator.Idu(userId, belegtyp, AmazonUploadQueueHerkunftsType.Iduwawi, belegIds);
        }

        public IPdfCreator CreateIduExtern(int userId, AmazonUploadQueueBelegtyp belegtyp, List<int> belegIds)
        {
            return PdfCreator.Idu(userId, belegtyp, AmazonUploadQueueHerkunftsType.Iduextern, belegIds);
        }

        /// <summary>A document waiting in a queue to be printed.</summary>
        private sealed class Wartend
        {
            public int UserId { get; set; }

            public int Belegtyp { get; set; }

            public int Herkunftstyp { get; set; }

            public int BelegId { get; set; }
        }
    }
}
