/*
 * Sends transport content for FBA inbound shipments identified by database ids and logs what comes
 * back. Execute first refreshes the shipment information for the ids, then sends them through the
 * inbound-shipment service and keeps the per-shipment results in _results. It writes those results
 * as indented JSON to Output and, when a debug session exists, to a single debug entry.
 * WorkOnResult reads the same results afterwards, so it has to run after Execute, and writes any
 * errors, warnings or info notes to the log book as one entry.
 */
namespace melveFen.Classes.plattformen.calls.amazon
{
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices.FbaInbounds;
    using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.FbaInboundShipment;
    using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.Models;
    using melveFen.Classes.CylatroShippingService.Resources;
    using melveFen.Classes.plattformen.calls.DebugSession;
    using prireTec.classes.solsaTec;
    using prireTec.classes.solsaTecOLD;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// CallAmazonSendeFBAInboundPutTransportContent
    /// Holt sich alle zu versendende ShipmentInfo's aus der Datenbank und versendet diese. Vorgang wird anschließend geloggt.
    /// </summary>
    public class CallAmazonSendeFBAInboundPutTransportContent : AmazonCall
    {
        #region Fields

        /// <summary>
        /// Ids passed in by the caller; they drive both the information update and the send, and
        /// their count appears in the log header.
        /// </summary>
        private readonly IList<int> _idsToSendShipmentInfo;
        private readonly IAmazonFbaInboundShipmentService _fbaInboundShipmentService;
        private readonly IAmazonFbaInboundShipmentInformationService _fbaShipmentInformationService;
        /// <summary>
        /// Per-shipment responses, assigned only in Execute after the send; WorkOnResult and
        /// LogNotifications read it.
        /// </summary>
        private List<FbaInboundShipmentResponse> _results;
        #endregion

        /// <summary>
        /// Created once per instance and attached to the debug session only when Execute has
        /// results to report.
        /// </summary>
        private readonly CallDebugEntry _debugEntry;

        #region ctor

        public CallAmazonSendeFBAInboundPutTransportContent(
            miroDex oUser,
            ICallProgress oCallProgress,
            IPlattformAbgleichOptionen plattformAbgleichOptionen,
            ICallDebugSession callDebugSession,
            IList<int> idsToSendShipmentInfo)
            : base(callDebugSession, plattformAbgleichOptionen)
        {
            this.oUser = oUser;
            CallProgress = oCallProgress;

            Callname = FbaShipmentResources.FbaInbound_PutTransportContentCall_Name;

            ResponseMode = ResponseEnum.JSONV2;

            // Both services come from the dependency resolver, not from the constructor
            // parameters.
            _fbaInboundShipmentService = this.GetDependencyResolver().GetInstance<IAmazonFbaInboundShipmentService>();
            _fbaShipmentInformationService = this.GetDependencyResolver().GetInstance<IAmazonFbaInboundShipmentInformationService>();

            _idsToSendShipmentInfo = idsToSendShipmentInfo;
            _debugEntry = new CallDebugEntry();
        }

        #endregion

        #region Methods

        public override bool Execute()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonSendeFBAInboundPutTransportContent.Execute");

            //wenn es nichts zu versenden gibt, wird nix gemacht.
            if (!_idsToSendShipmentInfo.Any())
            {
                Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeFBAInboundPutTransportContent.Execute !this._idsToSendShipmentInfo.Any()");
                return true;
            }

            Trace.WriteLine(string.Format(FbaShipmentResources.FbaInbound_PutTransportContentCall_StepLogMeldung,
                FbaShipmentResources.FbaInbound_PutTransportContentCall_Name));

            // Updates the shipment information for exactly these ids before the send below uses
            // them.
            _fbaShipmentInformationService.UpdateFbaShipmentInformation(_idsToSendShipmentInfo);

            // Materialised with ToList, so the results are enumerated once and can then be
            // counted, serialised and scanned repeatedly.
            _results = _fbaInboundShipmentService.SendShipmentInfoForIds(_idsToSendShipmentInfo, this.oUser.kUser)
                .ToList();

            if (_results.Any())
            {
                Output = JsonConvert.SerializeObject(_results, Formatting.Indented);
                // The first failing result decides the debug status, and the first result's status
                // is used only when all succeeded; for example, statuses [ok A, failed B, failed
                // C] give B.
                var statusCode = _results.FirstOrDefault(e => !e.Successful)?.Status ?? _results.First().Status;

                if (this.DebugSession != null)
                {
                    // The entry is registered first and filled afterwards; request and result time
                    // are both stamped now, because the send has already finished.
                    this.DebugSession.AddEntry(_debugEntry);
                    _debugEntry.Name = Callname;
                    _debugEntry.Request.DateTime = DateTime.Now;
                    _debugEntry.Result.Body = Output;
                    _debugEntry.Result.StatusCode = statusCode;
                    _debugEntry.Result.DateTime = DateTime.Now;
                    _debugEntry.MarkAsReadyForSaveAndDelete();
                }
            }

            Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeFBAInboundPutTransportContent.Execute");
            return true;
        }

        /// <summary>
        /// Erstellt die Lognachricht mit der übergebenen Kategorie
        /// </summary>
        private string ExtractLogMessageFromNotifications(int kAuftrag, string shipmentId, string severity, IList<Notification> notificationList)
        {
            // An empty category yields an empty string, so it leaves no trace in the combined
            // message.
            if (!notificationList.Any())
            {
                return string.Empty;
            }

            // Notifications are joined by a comma and line break, and a trailing line break
            // separates this block from the next one appended by LogNotifications.
            return string.Format(FbaShipmentResources.FbaInbound_PutTransportContentCall_ResultLogMeldung,
                kAuftrag, shipmentId, severity, string.Join("," + Environment.NewLine, notificationList)) + Environment.NewLine;
        }

        private void LogNotifications()
        {
            var notificationMessage = new StringBuilder();

            // For each result, errors, warnings and info notes are appended in that order, each
            // tagged with its category name.
            foreach (var result in _results)
            {
                notificationMessage.Append(ExtractLogMessageFromNotifications(result.kAuftrag, result.ShipmentId, FbaShipmentResources.FbaInbound_LogKategorie_Fehler, result.Error));
                notificationMessage.Append(ExtractLogMessageFromNotifications(result.kAuftrag, result.ShipmentId, FbaShipmentResources.FbaInbound_LogKategorie_Warnung, result.Warning));
                notificationMessage.Append(ExtractLogMessageFromNotifications(result.kAuftrag, result.ShipmentId, FbaShipmentResources.FbaInbound_LogKategorie_Information, result.Info));
            }

            // With nothing collected, no log entry is written.
            if (notificationMessage.Length == 0)
            {
                return;
            }

            // The header names the user and sets the number of requested ids beside the number of
            // results that came back.
            var logMeldung = string.Format(FbaShipmentResources.FbaInbound_PutTransportContentCall_AbgleichNachricht_LogMeldung, oUser.cName, _idsToSendShipmentInfo.Count.ToString(), _results.Count.ToString());

            dbPf_logbuch.doLog(oUser.kUser, FbaShipmentResources.FbaInbound_PutTransportContentCall_LogKategorie, logMeldung, notificationMessage.ToString());
        }

        public override bool WorkOnResult()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonSendeFBAInboundPutTransportContent.WorkOnResult");

            //jenachdem ob Fehler auftreten, sollte man diese im Log schreiben
            if (_results.Any(e => e.Error.Any() || e.Warning.Any() || e.Info.Any()))
            {
                LogNotifications();
            }

            Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeFBAInboundPutTransportContent.WorkOnResult");
            return true;
        }

        #endregion
    }
}
