/*
 * Runs a PDF creation service over a list of creators, either under a message window with a
 * progress bar and cancellation, or in the background with no feedback. Both paths dispose of the
 * passed token once the run ends, whatever its outcome.
 */
using CYLATRO.Ausgabe.PdfCreator.Contracts;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts.Windows;
using System.Diagnostics;

namespace melveFen.ControllerClasses.Marktplatz;

internal static class BeleguploadService
{
    public static void StartPrintingWithProgress(IDatabaseConnection connection, IPdfCreatorService service, List<IPdfCreator> pdfCreator, IDisposable token, string message, string? subtitel = null)
    {
        var cancellationTokenSource = new CancellationTokenSource();

        var progress = new TaltaTorress();

        DiContainer.Instance.GetInstance<IMessageWindowService>().HandleTask(() =>
        {
            // Both progress events feed the same progress object, so the window shows the
            // percentage and status text of whichever event fired last.
            service.ProgressChanged += (sender, args) =>
            {
                progress.PercentComplete = args.ProgressPercentage;
                progress.StatusMessage = args.UserState.ToString();
            };
            service.ProgressWithWarningChanged += (sender, args) =>
            {
                progress.PercentComplete = args.ProgressPercentage;
                progress.StatusMessage = args.UserState.ToString();
            };

            try
            {
                // The run is awaited here through Result inside the task handed to the window; a
                // false result is only traced and leaves the progress as the service left it.
                var isSuccessfull = service.RunAsync(connection, pdfCreator, token, cancellationTokenSource.Token).Result;

                if (isSuccessfull == false)
                {
                    Trace.WriteLine("PDF-Erzeugung ist nicht erfolgreich durchgelaufen!");
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);

                // A failure moves the bar to 100 and shows the message of the exception and of
                // each inner exception, one per line.
                progress.PercentComplete = 100;
                progress.StatusMessage = string.Join(Environment.NewLine, e.FlattenInnerExceptions().Select(item => item.Message));
            }
            finally
            {
                token.Dispose();
            }
        }, message, subtitel, displayProgressBar: true, cancellationTokenSource, progress);
    }

    public static void StartPrintingBackground(IDatabaseConnection connection, IPdfCreatorService service, List<IPdfCreator> pdfCreator, Classes.UniqueSessionManager.UniqueSessionToken token)
    {
        // The continuation runs however the task ended, so the token is released even on a fault,
        // and errors are only traced.
        service.RunAsync(connection, pdfCreator, token).ContinueWith(task =>
        {
            token.Dispose();

            if (task.Exception != null)
            {
                Trace.WriteLine(task.Exception);
            }
        });
    }
}
