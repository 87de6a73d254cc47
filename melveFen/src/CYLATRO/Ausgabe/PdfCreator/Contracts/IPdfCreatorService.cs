using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Database;

namespace CYLATRO.Ausgabe.PdfCreator.Contracts
{
    /// <summary>
    /// Prints the documents of the upload queues to PDF files: runs the jobs its factory makes and reports the progress
    /// (the percentage, the state as text).
    /// </summary>
    public interface IPdfCreatorService
    {
        event ProgressChangedEventHandler ProgressChanged;

        /// <summary>The progress of a step that ended with a warning.</summary>
        event ProgressChangedEventHandler ProgressWithWarningChanged;

        IPdfCreatorFactory GetPdfCreatorFactory(IDatabaseConnection connection);

        /// <summary>
        /// Runs the jobs while <paramref name="token"/> (the single PDF creation session) is held; true where all ran
        /// through.
        /// </summary>
        Task<bool> RunAsync(IDatabaseConnection connection, List<IPdfCreator> pdfCreators, IDisposable token, CancellationToken cancellationToken = default);
    }
}
