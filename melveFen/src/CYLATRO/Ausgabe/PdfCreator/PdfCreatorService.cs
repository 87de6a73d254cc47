using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Ausgabe.PdfCreator.Contracts;
using CYLATRO.Database;

namespace CYLATRO.Ausgabe.PdfCreator
{
    /// <summary>
    /// Prints the documents of the upload queues to PDF (registered by MelveFenModule, resolved by the marketplace
    /// window's upload services): runs the jobs of its factory one document after the other on a session of the
    /// connection, and reports each document's step as percentage and text, a failed one as a warning with its message.
    /// </summary>
    public class PdfCreatorService : IPdfCreatorService
    {
        public event ProgressChangedEventHandler ProgressChanged;

        public event ProgressChangedEventHandler ProgressWithWarningChanged;

        public IPdfCreatorFactory GetPdfCreatorFactory(IDatabaseConnection connection)
        {
            return new PdfCreatorFactory(connection);
        }

        public Task<bool> RunAsync(IDatabaseConnection connection, List<IPdfCreator> pdfCreators, IDisposable token, CancellationToken cancellationToken = default)
        {
            return Task.Run(() =>
            {
                using IDatabaseConnection session = connection.BeginSession();
                var eintraege = pdfCreators.Cast<PdfCreator>()
                    .SelectMany(creator => creator.Eintraege(session).Select(eintrag => (Creator: creator, Eintrag: eintrag)))
                    .ToList();
                bool alleGedruckt = true;
                for (int i = 0; i < eintraege.Count; i++)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    (PdfCreator creator, PdfCreator.Eintrag eintrag) = eintraege[i];
                    string meldung = creator.Drucken(session, eintrag);
                    int prozent = (i + 1) * 100 / eintraege.Count;
                    if (meldung == null)
                    {
                        ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(prozent, $"Beleg {eintrag.Belegnummer} gedruckt ({i + 1} von {eintraege.Count})"));
                    }
                    else
                    {
                        alleGedruckt = false;
                        ProgressWithWarningChanged?.Invoke(this, new ProgressChangedEventArgs(prozent, $"Beleg {eintrag.Belegnummer}: {meldung}"));
                    }
                }

                ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(100, $"{eintraege.Count} Belege bearbeitet"));
                return alleGedruckt;
            }, cancellationToken);
        }
    }
}
