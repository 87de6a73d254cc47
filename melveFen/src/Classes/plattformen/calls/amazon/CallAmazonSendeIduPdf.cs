/*
 * Uploads a user's pending invoice PDFs to Amazon in batches. The constructor sets the call URL,
 * authentication and call name, and opens one database connection shared by two repositories. One
 * reads pending ids and entities here; the wrapper is handed to the base class through Repository.
 * Execute opens a logger, runs SendInvoicePdf and stores any exception message in Error.
 * SendInvoicePdf queues the ids in groups of MaxFilesPerZip, then loads and validates each group
 * and sends it through the base zip routine. It passes CreateMetadata to that routine as the
 * delegate that builds the JSON metadata.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.Amazon;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using melveFen.Classes.plattformen.calls.amazon.DocumentUpload;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Amazon;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared.Extensions;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon
{
    internal sealed class CallAmazonSendeIduPdf:CallAmazonSendePdfBase
    {
                /// <summary>
                /// Reads invoice ids and rows directly. It is separate from the Repository wrapper,
                /// although both use the same connection.
                /// </summary>
                private readonly CYLATRO.Database.Repositories.Amazon.IduUploadRepository _repository;
    
        public CallAmazonSendeIduPdf(miroDex user,
            ICallProgress callProgress,
            DebugSession.ICallDebugSession callDebugSession,
            IPlattformAbgleichOptionen oPlattformAbgleichOptionen) : base(callDebugSession, oPlattformAbgleichOptionen)
        {
            this.oUser = user;
            CallProgress = callProgress;

            URL = AmazonCalls.AmazonCallIDUSendePDF;
            setAuth(user);

            Callname = AmazonabgleichResources.Dokumentupload_Idu_Callname;


            var databaseConnection = CYLATRO.Database.DbConnectionManager.Current.GetDatabaseConnection();
            this._repository = new CYLATRO.Database.Repositories.Amazon.IduUploadRepository(databaseConnection);
            this.Repository = new melveFen.Classes.plattformen.calls.amazon.DocumentUpload.IduUploadRepositoryWrapper(databaseConnection);
            
        }

        public override bool Execute()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonSendeIduPdf.Execute");

            try
            {
                // The new logger is also assigned to the shared Logger property, so SendInvoicePdf
                // and CreateMetadata write to it. The using block disposes it when the run ends.
                using (var invoiceLogger = Logger = LoggerFactory.CreateSilentVCSSelfInvoice(oUser.kUser))
                {

                    Logger.Information(AmazonabgleichResources.Dokumentupload_Idu_Logging_Start);

                    SendInvoicePdf();

                    Logger.Information(AmazonabgleichResources.Dokumentupload_Idu_Logging_Ende);

                }
                
            }
            catch (Exception ex)
            {
                // Exceptions are recorded rather than rethrown, and Execute returns true in either
                // case.
                Error = ex.Message;
                Trace.WriteLine(ex);
                
            }

            Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeIduPdf.Execute");
            return true;
        }


        public override bool WorkOnResult()
        {
            Trace.WriteLine("AmazonDebug: Start/Finished CallAmazonSendeIduPdf.WorkOnResult");

            return true;
        }

        public bool SendInvoicePdf()
        {
            
            StartStopwatch();
            SetMessageForMissingUser();

            // The enum is cast to int so the query selects only this user's invoice documents.
            var ids = _repository.GetEntitieIds(oUser.kUser, (int)IduDocumentsEnum.Invoice).ToList();
            if (!ids.Any())
            {
                Logger.Information(AmazonabgleichResources.Dokumentupload_Idu_Logging_Anzahl_Dokumente_Keine);
                // With no pending ids, nothing is queued and the run counts as successful.
                return true;
            }

            // Each group is enqueued as its own list, so one dequeue yields one zip's worth of
            // ids.
            foreach (var sets in ids.InSetsOf(MaxFilesPerZip))
            {
                Queue.Enqueue(sets.ToList());
            }

            while (Queue.Count > 0)
            {
                // Rows are loaded only when their group is dequeued, then wrapped as IduUpload.
                var dataEntites = _repository.GetEntities(Queue.Dequeue()).Select(item => new IduUpload(item)).ToList();
                // UploadEntities is replaced for every group. Items removed by Validate are not
                // sent.
                UploadEntities = Validate(dataEntites.Cast<IAmazonPdfUpload>().ToList()).ToList();

                if (!UploadEntities.Any())
                    continue;

                Logger.Information(string.Format(AmazonabgleichResources.Dokumentupload_Idu_Logging_Anzahl_Dokumente, UploadEntities.Count));

                if (!ZipAndSendInvoicePdf(CreateMetadata))
                {
                    // A failed send aborts the run and leaves any remaining groups in Queue.
                    return false;
                }

                // The timeout is checked only after a group has been sent. Remaining groups stay
                // queued, and the run still returns true.
                if (IsTimeOut)
                {
                    Logger.Information(string.Format(AmazonabgleichResources.Dokumentupload_Idu_Logging_Timeout, GlobalOptions.AmazonBuchungsdatenPdfMaxUploadDauer));
                    return true;
                }
            }

            return true;
        }

        private string CreateMetadata(List<IAmazonPdfUpload> zippedData)
        {
            var zippedDataIdu = zippedData.Cast<IIduPdfUpload>().ToList();

            // No items means empty metadata.
            if (!zippedDataIdu.Any())
                return string.Empty;

            var documentDataEntities = zippedDataIdu.Select(item => new IduDocumentUploadEntity(item)).ToList();

            foreach (var documentUploadEntity in documentDataEntities)
            {
                Logger.Information(string.Format(AmazonabgleichResources.Dokumentupload_IDU_Logging_Belegdetails,
                    documentUploadEntity.BelegId,
                    documentUploadEntity.Data.OrderId,
                    documentUploadEntity.Filename,
                    documentUploadEntity.Data.Belegnummer));
            }
            
            try
            {
                // IduJsonConverter controls the JSON shape. A serialization error is logged and
                // yields an empty string, the same result as empty input.
                return JsonConvert.SerializeObject(documentDataEntities, Formatting.Indented, new IduJsonConverter());
            }
            catch (Exception e)
            {
                Logger.Error("IDU-JSON konnte nicht erstellt werden", e);
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Assigned once in the constructor.
        /// </summary>
        protected override melveFen.Classes.plattformen.calls.amazon.DocumentUpload.IUploadRepository Repository { get;  }
    }
}
