/*
 * Turns IDU document rows into PDF creation jobs and hands them to BeleguploadService, either in
 * the background or in the foreground with progress. Every entry point first claims the single
 * PdfCreator session from UniqueAbgleichSessionManager. If another run holds it, the user gets a
 * message and nothing is created. The session token supplies the IPdfCreatorService, whose factory
 * builds the creators. The token is passed on with the creator list and is not released here. The
 * overloads with view models create one creator per user and document type; the overloads without
 * them take every IDU creator the factory returns.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;
using CYLATRO.Database;
using CYLATRO.Wawi.Amazon.Contracts.Types;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.UniqueSessionManager;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Ausgabe.PdfCreator.Contracts;
using melveFen.ControllerClasses.Marktplatz;

namespace melveFen.ControllerClasses.Amazon;

/// <summary>
/// Service für die Erzeugung von IDU-Belegen
/// </summary>
internal static class AmazonIduBeleguploadService
{
    #region Pdfs drucken

    /// <summary>
    /// Drucke Belege im Hintergrund
    /// </summary>
    /// <param name="connection">Verbindung zur Datenbank.</param>
    /// <param name="viewModels">Belege</param>
    public static void StartPrintingBackground(IDatabaseConnection connection, List<IduBeleguploadViewModel> viewModels)
    {
        // An empty selection returns quietly, before the session is claimed and without any
        // message. A null list would throw here.
        if (!viewModels.Any())
        {
            return;
        }

        // A null token means the PdfCreator session is already taken, so two PDF runs can never
        // overlap through these methods.
        var sessionToken = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.PdfCreator);
        if (sessionToken == null)
        {
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Message, MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Titel);
            return;
        }

        // The service comes from the session's own resolver rather than the global container, so
        // the service and the token stay tied to the same session.
        var pdfCreatorService = sessionToken.GetInstanceResolver().GetInstance<IPdfCreatorService>();
        var pdfCreatorFactory = pdfCreatorService.GetPdfCreatorFactory(connection);

        var pdfCreatorList = new List<IPdfCreator>();
        // The list starts empty and is filled in place by CreateIduPdfCreator.
        CreateIduPdfCreator(viewModels, pdfCreatorList, pdfCreatorFactory);

        // The token goes along with the jobs, so whatever ends the session happens in
        // BeleguploadService, not here.
        BeleguploadService.StartPrintingBackground(connection, pdfCreatorService, pdfCreatorList, sessionToken);

        // This "started" notice appears right after the hand-off, not when the PDFs are finished.
        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_Idu_PdfErzeugung_wurde_gestartet);
    }

    /// <summary>
    /// Drucke Belege im Vordergrund
    /// </summary>
    /// <param name="connection">Verbindung zur Datenbank.</param>
    /// <param name="viewModels">Belege</param>
    public static void StartPrintingForeground(IDatabaseConnection connection, List<IduBeleguploadViewModel> viewModels)
    {
        if (!viewModels.Any())
        {
            return;
        }

        var sessionToken = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.PdfCreator);
        if (sessionToken == null)
        {
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Message, MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Titel);
            return;
        }

        var pdfCreatorService = sessionToken.GetInstanceResolver().GetInstance<IPdfCreatorService>();
        var pdfCreatorFactory = pdfCreatorService.GetPdfCreatorFactory(connection);

        var pdfCreatorList = new List<IPdfCreator>();
        CreateIduPdfCreator(viewModels, pdfCreatorList, pdfCreatorFactory);

        // The foreground variant shows no message itself; the start text goes to the progress
        // display instead.
        BeleguploadService.StartPrintingWithProgress(connection, pdfCreatorService, pdfCreatorList, sessionToken, MarktplatzAmazonResources.AmazonBelegupload_Idu_PdfErzeugung_wurde_gestartet);
    }

    /// <summary>
    /// Drucke alle Belege im Hintergrund
    /// </summary>
    /// <param name="connection">Verbindung zur Datenbank.</param>
    public static void StartPrintingBackground(IDatabaseConnection connection)
    {
        var sessionToken = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.PdfCreator);
        if (sessionToken == null)
        {
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Message, MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Titel);
            return;
        }

        var pdfCreatorService = sessionToken.GetInstanceResolver().GetInstance<IPdfCreatorService>();
        var pdfCreatorFactory = pdfCreatorService.GetPdfCreatorFactory(connection);

        // No empty check is done here: the factory alone decides which IDU documents are included.
        // ToList materialises its sequence once before the hand-off.
        var pdfCreatorList = pdfCreatorFactory.CreateAmazonIduPdfCreators().ToList();

        BeleguploadService.StartPrintingBackground(connection, pdfCreatorService, pdfCreatorList, sessionToken);

        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_Idu_PdfErzeugung_wurde_gestartet);
    }

    /// <summary>
    /// Drucke alle Belege im Vordergrund
    /// </summary>
    /// <param name="connection">Verbindung zur Datenbank.</param>
    public static void StartPrintingForeground(IDatabaseConnection connection)
    {
        var sessionToken = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.PdfCreator);
        if (sessionToken == null)
        {
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Message, MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Titel);
            return;
        }

        var pdfCreatorService = sessionToken.GetInstanceResolver().GetInstance<IPdfCreatorService>();
        var pdfCreatorFactory = pdfCreatorService.GetPdfCreatorFactory(connection);

        var pdfCreatorList = pdfCreatorFactory.CreateAmazonIduPdfCreators().ToList();

        BeleguploadService.StartPrintingWithProgress(connection, pdfCreatorService, pdfCreatorList, sessionToken, MarktplatzAmazonResources.AmazonBelegupload_Idu_PdfErzeugung_Alle_gestartet);
    }

    /// <summary>
    /// Appends creators to the given list and returns nothing. Rows are split by origin and then
    /// grouped by the anonymous key of UserId and Belegtyp, which compares by value. Each group
    /// becomes one creator that holds all of its BelegIds. Wawi creators are added before extern
    /// ones. Example: rows (user 1, type A, wawi), (user 1, type A, wawi) and (user 1, type A,
    /// extern) give one CreateIduWawi call with two ids and one CreateIduExtern call with one id.
    /// </summary>
    private static void CreateIduPdfCreator(List<IduBeleguploadViewModel> viewModels, List<IPdfCreator> pdfCreator, IPdfCreatorFactory pdfCreatorFactory)
    {
        // Only the Iduwawi and Iduextern origins are handled. Rows with any other Herkunftstyp are
        // dropped, and if no row matches, the list stays empty.
        var iduBeleg = viewModels.Where((_) => _.Herkunftstyp == AmazonUploadQueueHerkunftsType.Iduwawi).ToList();
        var iduBelegAuserhalb = viewModels.Where((_) => _.Herkunftstyp == AmazonUploadQueueHerkunftsType.Iduextern).ToList();

        // wawi
        foreach (var group in iduBeleg.GroupBy(item => new { item.UserId, item.Belegtyp }))
        {
            List<int> ids = group.Select(item => item.BelegId).ToList();
            // The ids keep the order of the selection inside each group.
            pdfCreator.Add(pdfCreatorFactory.CreateIduWawi(group.Key.UserId, group.Key.Belegtyp, ids));
        }

        // extern
        foreach (var group in iduBelegAuserhalb.GroupBy(item => new { item.UserId, item.Belegtyp }))
        {
            List<int> ids = group.Select(item => item.BelegId).ToList();
            pdfCreator.Add(pdfCreatorFactory.CreateIduExtern(group.Key.UserId, group.Key.Belegtyp, ids));
        }
    }

    #endregion
}
