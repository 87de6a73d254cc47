using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;

namespace CYLATRO.Ausgabe.PdfCreator.Contracts
{
    /// <summary>
    /// Makes the PDF creation's jobs for the documents waiting in the upload queues, on the connection the factory was
    /// made for (<see cref="IPdfCreatorService.GetPdfCreatorFactory"/>).
    /// </summary>
    public interface IPdfCreatorFactory
    {
        /// <summary>The jobs of all Amazon upload queues (IDU and VCS Lite).</summary>
        IEnumerable<IPdfCreator> CreateAmazonPdfCreators();

        IEnumerable<IPdfCreator> CreateAmazonIduPdfCreators();

        IEnumerable<IPdfCreator> CreateAmazonVcsLitePdfCreators();

        IEnumerable<IPdfCreator> CreateScxPdfCreators();

        /// <summary>The job for the chosen VCS Lite documents (their external document ids) of the account.</summary>
        IPdfCreator CreateVcs(int userId, List<int> belegIds);

        /// <summary>The job for the chosen documents of the account and kind that the Wawi made (IDU).</summary>
        IPdfCreator CreateIduWawi(int userId, AmazonUploadQueueBelegtyp belegtyp, List<int> belegIds);

        /// <summary>The job for the chosen documents of the account and kind that come from outside (IDU).</summary>
        IPdfCreator CreateIduExtern(int userId, AmazonUploadQueueBelegtyp belegtyp, List<int> belegIds);
    }
}
