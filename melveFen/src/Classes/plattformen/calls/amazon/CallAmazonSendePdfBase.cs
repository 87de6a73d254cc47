/*
 * Uploads invoice PDFs to Amazon as zip archives, building each archive from a single document,
 * through an upload repository supplied by a derived class. A derived class assigns UploadEntities
 * and Logger, filters the entities with Validate, then calls ZipAndSendInvoicePdf with a function
 * that builds the JSON metadata for each request. Validate sends entries without a file back for
 * PDF creation and flags badly named ones. The send loop zips, posts and parses the server reply,
 * then records successes and failed attempts in the repository. Two clocks limit the run:
 * IsTimeOut measures from StartStopwatch against a configured number of minutes, and the send loop
 * stops itself after five minutes.
 */
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using melveFen.Classes.Amazon;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using melveFen.Classes.plattformen.calls;
using melveFen.Classes.plattformen.calls.amazon.DocumentUpload;
using melveFen.Classes.plattformen.calls.DebugSession;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared.Extensions;
using log4net;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon;

internal abstract class CallAmazonSendePdfBase : AmazonCall
{
    /// <summary>
    /// The match is case-sensitive and anchored at the end, so "a.pdf" passes while "a.PDF" and
    /// "a.pdf.bak" fail.
    /// </summary>
    private static readonly Regex RegexFilename = new("^.*?[.]pdf$", RegexOptions.Compiled);
    private static readonly ILog Log = LogManager.GetLogger(typeof(CallAmazonSendePdfBase));
    /// <summary>
    /// 50 × 1024 × 1024 bytes, the size limit handed to the zip service for each archive.
    /// </summary>
    private const int MaxZipSize = 52428800;

    protected CallAmazonSendePdfBase(ICallDebugSession debugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen)
        : base(debugSession, plattformAbgleichOptionen)
    {
        // The logged-in user is read once, when the call object is constructed.
        AngemeldeterBenutzer =
            prireTec.BenutzerManager.Current.kAngemeldeterBenutzer;
    }

    public int AngemeldeterBenutzer { get; set; }
    protected abstract IUploadRepository Repository { get; }
    protected readonly int MaxFilesPerZip = 50;
    protected readonly Queue<List<int>> Queue = new Queue<List<int>>();
    protected List<IAmazonPdfUpload> UploadEntities;
    protected LoggerVCSSelfInvoice Logger;

    /// <summary>
    /// The five-argument TimeSpan takes days, hours, minutes, seconds and milliseconds, so the
    /// option is read as minutes. Until StartStopwatch runs, Elapsed stays zero, so any positive
    /// setting yields false.
    /// </summary>
    public bool IsTimeOut =>
        _stopwatch.Elapsed >= new TimeSpan(
            0,
            0,
            prireTec.classes.GlobalOptions.AmazonBuchungsdatenPdfMaxUploadDauer,
            0,
            0);

    private readonly Stopwatch _stopwatch = new Stopwatch();

    /// <summary>
    /// Logger and Repository are used without null checks, so a derived class must set them before
    /// calling this.
    /// </summary>
    protected List<IAmazonPdfUpload> Validate(List<IAmazonPdfUpload> entities)
    {
        List<IAmazonPdfUpload> invalid =
            entities.Where(item => !item.FileExists)
                .ToList();

        var missing = invalid.Select(item => item.QueueId)
            .ToList();
        // Calls with an empty list return at once, so nothing is enqueued or logged.
        EnqueuePdfCreation(missing);

        // Entries with missing files are excluded first, so no entry is reported both as missing
        // and as misnamed.
        var invalidFormat = entities.Except(invalid)
            .Where(item => !RegexFilename.IsMatch(item.Filename))
            .ToList();

        foreach (IAmazonPdfUpload item in invalidFormat)
        {
            Repository.UpdateQueueVersucheWithMessage(
                item.QueueId,
                string.Format(
                    AmazonabgleichResources.Dokumentupload_Logging_Beleg_Upload_Name_Fehlerhaft,
                    item.Filename));
        }

        // Enumerable.Except returns distinct items, so an entity listed twice in the input appears
        // only once in the result.
        return entities.Except(invalid)
            .Except(invalidFormat)
            .ToList();
    }

    protected void SetMessageForMissingUser()
    {
        Repository.SetMessageForMissingUser(AmazonabgleichResources.Dokumentupload_Logging_Beleg_Upload_Konto_Fehlerhaft);
    }

    private void EnqueuePdfCreation(List<int> queueIds)
    {
        if (!queueIds.Any())
        {
            return;
        }

        Repository.EnqueuePdfCreation(queueIds);
        Logger.Information(
            string.Format(
                AmazonabgleichResources.Dokumentupload_Logging_Beleg_Upload_Fehlende_Pdfs,
                queueIds.Count));
    }

    /// <summary>
    /// Processes UploadEntities in order, sending one entity per request, and returns false if any
    /// post or reply check failed.
    /// </summary>
    protected bool ZipAndSendInvoicePdf(Func<List<IAmazonPdfUpload>, string> funcMetadata)
    {
        List<IAmazonPdfUpload> currentList = this.UploadEntities;
        List<IAmazonPdfUpload> invalidEntities = new List<IAmazonPdfUpload>();

        var sequenceNumber = 1;
        var isSuccessful = true;
        var issuesToSend = currentList.Count;

        System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();
        TimeSpan maxRunTime = TimeSpan.FromMinutes(5);

        foreach (IAmazonPdfUpload entity in currentList)
        {
            Output = string.Empty;
            // Decremented before the upload, so it counts the entries left after the current one:
            // for three entities it is 2, 1, then 0.
            issuesToSend--;

            // Drops the parts of the previous request so each post carries only the current
            // archive and metadata.
            ClearUploadData();
            var invalidIds = new List<IAmazonPdfUpload>();
            IVCSSelfInvoiceLogger zipLogger = Logger.CreateProxy(typeof(AmazonZipService));

            // The zip service receives only this entity and fills invalidIds with the entities it
            // handled.
            var zipData = AmazonZipService.ZipDataFromFile(
                MaxZipSize,
                MaxFilesPerZip,
                entity.Yield().ToList(),
                invalidIds,
                zipLogger);

            invalidEntities.AddRange(invalidIds);

            if (zipData == null)
            {
                Logger.Information("[" + entity.OrderId + "] invalide Datensätze oder überschreiten die erlaubte Größe der zu versendenen Zip-Datei");
                Logger.Debug(string.Format(AmazonabgleichResources.Dokumentupload_Logging_Anzahl_An_Belegen_Fehlerhaft, entity.OrderId));
            }
            else
            {
                // The metadata is built from the list that the zip service filled.
                string jsonString = funcMetadata.Invoke(invalidIds);

                Log.Debug("Belegupload-JSON: " + jsonString);

                AddUploadData(new UploadData("invoiceArchive", "invoiceArchive", zipData, UploadDataType.Zip));
                AddUploadData(new UploadData("metadata", Encoding.UTF8.GetBytes(jsonString), UploadDataType.MetadataJson));

                // A lone upload is sent without a sequence number. For three uploads the numbers
                // are 1, 2 and 3; the last still gets 3 because sequenceNumber is then above 1.
                if (issuesToSend > 0 || sequenceNumber > 1)
                {
                    Logger.Debug($"Zip-Datei mit Sequenznummer {sequenceNumber} versendet");
                    AddUploadData(new UploadData("sequenceNumber", sequenceNumber, UploadDataType.SequenceNumber));
                }

                // Only incremented when an archive was built, so skipped entities leave no gap in
                // the numbering.
                sequenceNumber++;

                if (ExecutePost())
                {
                    Logger.Information(
                        string.Format(
                            AmazonabgleichResources.Dokumentupload_Logging_Versendet_Noch_Zu_Versenden,
                            entity.OrderId,
                            entity.Belegnummer,
                            issuesToSend));

                    // Only entries whose IsValid is true are marked as uploaded.
                    Repository.UploadSuccessful(invalidIds.Where(item => item.IsValid)
                        .Select(item => item.QueueId));
                }
                else
                {
                    Logger.Error(
                        string.Format(
                            AmazonabgleichResources.Dokumentupload_Logging_Nicht_Versendet_Noch_Zu_Versenden,
                            entity.OrderId,
                            entity.Belegnummer,
                            entity.Versuche + 1,
                            issuesToSend),
                        new Exception(Error));

                    // Error may be null here, so an empty text is stored instead.
                    Repository.UpdateQueueVersucheWithMessage(entity.QueueId, Error ?? string.Empty);
                    isSuccessful = false;
                }

                try
                {
                    // An empty reply counts as a failure even when ExecutePost returned true.
                    if (string.IsNullOrWhiteSpace(Output))
                    {
                        Logger.Error(AmazonabgleichResources.Dokumentupload_Logging_Fehler_Server_Gibt_Keine_Antwort);
                        isSuccessful = false;
                    }
                    else
                    {
                        var response = JsonConvert.DeserializeObject<HttpResponseEntity>(Output);
                        Logger.Debug($"[{entity.OrderId}] RequestId: {response.RequestId}, Successful: {response.Successful}");

                        // If the reply has no Notification, the resulting exception is caught
                        // below and logged through GetMessage.
                        foreach (HttpResponseNotificationMessage message in response.Notification.Errors)
                        {
                            Logger.Error(GetMessage(message.Message, response.RequestId));
                        }

                        foreach (HttpResponseNotificationMessage message in response.Notification.Warnings)
                        {
                            Logger.Warning(GetMessage(message.Message, response.RequestId));
                        }
                    }
                }
                catch (JsonReaderException)
                {
                    // A reply that is not JSON is logged as raw text, cut to 2048 characters.
                    Logger.Error(GetMessage(Output));
                }
                catch (Exception ex)
                {
                    Logger.Error(GetMessage(ex.Message));
                }
            }

            // The limit is checked only after an entity is finished, so a slow upload can run past
            // five minutes.
            if (stopwatch.Elapsed >= maxRunTime)
            {
                var total = this.UploadEntities.Count;

                // total - issuesToSend counts every entity handled so far, including the current
                // one and any whose zip failed.
                this.Logger.Information(
                    $"Es wurden {total - issuesToSend} von {total} Datensätzen innerhalb der Zeitbegrenzung von 5 Minuten hochgeladen. Alle offenen Datensätze werden beim nächsten Abgleich hochgeladen.");

                break;
            }
        }

        stopwatch.Stop();

        var elapsed = stopwatch.Elapsed;

        // Whole hours are folded into minutes, so 1 h 3 min prints as "63min". Days are not
        // counted.
        Logger.Information(
            $"Dauer des Uploades: {elapsed.Hours * 60 + elapsed.Minutes:D2}min {elapsed.Seconds:D2}sec {elapsed.Milliseconds:D2}ms");

        // The whole list is scanned, including entries not reached before the time limit.
        foreach (IAmazonPdfUpload item in currentList.Where(item => !item.IsValid))
        {
            var message = string.Format(
                AmazonabgleichResources.Dokumentupload_Logging_Beleg_Konnte_Nicht_Hochgeladen_Werden,
                item.Belegnummer,
                item.OrderId,
                item.Versuche + 1);

            Repository.UpdateQueueVersucheWithMessage(item.QueueId, message);
            Logger.Error(message);
        }

        // The attempt counters of all entries that are not valid are updated in a single
        // repository call.
        Repository.UpdateQueueVersuche(
            currentList.Where(item => !item.IsValid)
                .Select(item => item.QueueId));

        return isSuccessful;
    }

    /// <summary>
    /// With id "ABCDEFGHIJ" the text becomes "CDEFGHIJ: message". Ids shorter than 8 characters,
    /// including the default "", add no prefix.
    /// </summary>
    private string GetMessage(
        string message,
        string id = "")
    {
        var len = id.Length >= 8
            ? 8
            : 0;

        var shortId = id.Substring(id.Length - len, len);

        var text = len > 0
            ? shortId + ": " + message
            : message;

        if (text.Length > 2048)
        {
            text = text.Substring(0, 2048);
        }

        return text;
    }
    /// <summary>
    /// Must run before IsTimeOut can report anything but false.
    /// </summary>
    protected void StartStopwatch()
    {
        this._stopwatch.Start();
    }
}
