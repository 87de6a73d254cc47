/*
 * Starts the foreground PDF run for the SCX creators, but only after entering a unique PdfCreator
 * session; that session then serves as the token the shared printing code disposes when the run
 * ends.
 */
using melveFen.ControllerClasses.Marktplatz;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Ausgabe.PdfCreator.Contracts;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.ControllerClasses.Scx;

internal static class ScxBeleguploadService
{
    public static void StartPrintingWithProgress(IDatabaseConnection connection)
    {
        var uniqueSession = Classes.UniqueSessionManager.UniqueAbgleichSessionManager.Instance.TryEnter(
            Classes.UniqueSessionManager.UniqueAbgleichSessionManager.SessionTypes.PdfCreator, false);

        // A null session means it could not be entered, so the user gets a message and nothing is
        // started.
        if (uniqueSession == null)
        {
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                MarktplatzAmazonResources.Pdf_Erzeugung_StartPrinting_SingleUseException_Message,
                MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Titel);
            return;
        }

        // The service is resolved through the session's resolver, not the global container.
        var service = uniqueSession.GetInstanceResolver().GetInstance<IPdfCreatorService>();
        var pdfCreators = service.GetPdfCreatorFactory(connection).CreateScxPdfCreators().ToList();

        BeleguploadService.StartPrintingWithProgress(connection, service, pdfCreators, uniqueSession,
            MarktplatzAmazonResources.Pdf_Erzeugung_PdfErzeugung_Titel,
            MarktplatzAmazonResources.Pdf_Erzeugung_PdfErzeugung_Subtitel);
    }
}
