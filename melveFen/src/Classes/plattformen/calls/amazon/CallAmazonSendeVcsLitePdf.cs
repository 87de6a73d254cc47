/*
 * Uploads one user's VCS Lite invoice PDFs to Amazon in batches. SendInvoicePdf fetches the IDs of
 * pending invoice entities, splits them into chunks of MaxFilesPerZip and queues them. Each chunk
 * is then loaded, validated and handed to the base class's ZipAndSendInvoicePdf together with
 * CreateMetadata, which turns the zipped items into the JSON sent with them. The run stops early
 * on a failed send or when the base class reports a time-out, and Execute wraps all of it in a
 * silent logger.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.Amazon;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using melveFen.Classes.plattformen.calls.amazon.DocumentUpload;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Amazon;
using CYLATRO.Database.Repositories.Amazon;
using Newtonsoft.Json;
using CYLATRO.Shared.Extensions;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Classes.plattformen.calls.amazon;

internal sealed class CallAmazonSendeVcsLitePdf : CallAmazonSendePdfBase
{
    private readonly DatabaseConnection _connection;
    private readonly VcsLiteUploadRepository _repository;

    public CallAmazonSendeVcsLitePdf(
        miroDex user,
        ICallProgress callProgress,
        ICallDebugSession callDebugSession,
        IPlattformAbgleichOptionen oPlattformAbgleichOptionen
    ) : base(callDebugSession, oPlattformAbgleichOptionen)
    {
        oUser = user;
        CallProgress = callProgress;
        URL = AmazonCalls.AmazonCallSendeVcsLitePdf;
        setAuth(user);
        Callname = AmazonabgleichResources.Dokumentupload_VcsLite_Callname;
        _connection = DbConnectionManager.Current.GetDatabaseConnection();
        _repository = new VcsLiteUploadRepository(_connection);
        // _repository serves the ID and entity queries in this class, while Repository wraps the
        // same connection for use by the base class.
        Repository = new VcsLiteUploadRepositoryWrapper(_connection);
    }

    protected override IUploadRepository Repository { get; }

    public override bool Execute()
    {
        Trace.WriteLine("AmazonDebug: Start CallAmazonSendeVcsLitePdf.Execute");

        try
        {
            // Logger is assigned here and disposed when the using block ends, so SendInvoicePdf
            // and CreateMetadata log through it only while Execute is inside the block.
            using (var logger = Logger = LoggerFactory.CreateSilentVCSSelfInvoice(oUser.kUser))
            {
                Logger.Information(AmazonabgleichResources.Dokumentupload_VcsLite_Logging_Start);
                SendInvoicePdf();
                Logger.Information(AmazonabgleichResources.Dokumentupload_VcsLite_Logging_Ende);
            }
        }
        catch (Exception e)
        {
            // Execute returns true whether SendInvoicePdf succeeds, returns false or throws, and
            // only a thrown exception leaves its message in Error.
            this.Error = e.Message;
            Trace.WriteLine(e);
        }
        Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeVcsLitePdf.Execute");

        return true;
    }

    public override bool WorkOnResult()
    {
        Trace.WriteLine("AmazonDebug: Start/Finished CallAmazonSendeVcsLitePdf.WorkOnResult");
        return true;
    }

    public bool SendInvoicePdf()
    {
        StartStopwatch();
        SetMessageForMissingUser();

        // Entity-Ids abfragen
        var entityIds = _repository.GetEntitieIds(oUser.kUser, AmazonMaschineUploadType.Invoice).ToList();

        // With no pending invoice there is nothing to zip, so the run ends successfully before
        // anything is queued.
        if (!entityIds.Any())
        {
            Logger.Information(AmazonabgleichResources.Dokumentupload_Idu_Logging_Anzahl_Dokumente_Keine);
            return true;
        }

        // Je X Entity-Ids einzeln aufbereiten
        foreach (var chunk in entityIds.InSetsOf(MaxFilesPerZip))
        {
            Queue.Enqueue(chunk.ToList());
        }

        while (Queue.Count > 0)
        {
            // Teilweise Entities abfragen
            var data = _repository
                .GetEntities(Queue.Dequeue())
                .Select(item => new VcsLiteUpload(item))
                .ToList();
            UploadEntities = Validate(data.Cast<IAmazonPdfUpload>().ToList())
                .ToList();

            // A chunk whose items all fail validation is skipped instead of being sent empty.
            if (!UploadEntities.Any())
                continue;

            Logger.Information(string.Format(AmazonabgleichResources.Dokumentupload_Idu_Logging_Anzahl_Dokumente,
                UploadEntities.Count));

            // A failed send returns false at once and leaves the remaining chunks in Queue unsent.
            if (!ZipAndSendInvoicePdf(CreateMetadata))
                return false;
            // After each sent chunk, IsTimeOut decides whether to go on, and on a time-out the
            // rest stays unsent while the run still returns true.
            if (!IsTimeOut)
                continue;

            Logger.Information(
                string.Format(AmazonabgleichResources.Dokumentupload_Idu_Logging_Timeout,
                    GlobalOptions.AmazonBuchungsdatenPdfMaxUploadDauer));
            return true;

        }
        return true;
    }

    private string CreateMetadata(List<IAmazonPdfUpload> zippedData)
    {
        // Only items implementing IVcsLitePdfUpload carry the data logged and serialized below, so
        // other uploads are left out of the metadata.
        var pdfUploads = zippedData
            .Where(item => item is IVcsLitePdfUpload)
            .Cast<IVcsLitePdfUpload>()
            .ToList();

        if (!pdfUploads.Any())
            return string.Empty;

        var uploadEntities = pdfUploads
            .Select(item => new VcsLiteDocumentUploadEntity(item))
            .ToList();

        foreach (var item in uploadEntities)
        {
            Logger.Information(string.Format(AmazonabgleichResources.Dokumentupload_VcsLite_Logging_Belegdetails,
                item.BelegId,
                item.OrderId,
                item.Filename,
                item.Data.TotalAmount,
                item.Data.TotalVatAmount,
                item.Data.ShippingId,
                item.Data.TransactionId)
            );
        }

        // A serialization error is logged and returned as an empty string, the same result as
        // having no matching items.
        try
        {
            return JsonConvert
                .SerializeObject(uploadEntities, Formatting.Indented, new VcsLiteJsonConverter());
        }
        catch (Exception e)
        {
            Logger.Error("VCS-Lite-Rechnungskorrektur-JSON konnte nicht erstellt werden", e);
            return string.Empty;
        }
    }
}
