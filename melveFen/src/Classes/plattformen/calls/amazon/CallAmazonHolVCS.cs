/*
 * Fetches Amazon VCS invoice records for one user in batches and imports them. Execute reads the
 * user's highest stored message id from Amazon.tVcs and passes it to GetVcsData. GetVcsData posts
 * that id, parses the JSON reply, repairs SKUs, sets the user's lock date, imports the batch and
 * requests the next batch while batches stay full. WorkOnResult then runs the invoice creation
 * service. The shared _stopwatch, started in Execute, sets the five-minute budget that both the
 * batch loop and WorkOnResult check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.Amazon;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Dtos.Invoices;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models;
using CYLATRO.Data.Contracts.TransferObjects.Verkaufskanaele;
using cylatroDBConnection       = CYLATRO.Database.DbConnectionManager;
using CYLATRO.Database;
using log4net;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten;
using Newtonsoft.Json;
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services;

namespace melveFen.Classes.plattformen.calls.amazon
{
    /// <summary>
    /// Relies on the base call for ExecuteCall, Output, Error and oStdCallResponse, and configures
    /// the base call in the constructor.
    /// </summary>
    public class CallAmazonHolVcs : AmazonCall
    {
        #region Member

        private static readonly ILog Log = LogManager.GetLogger(typeof(CallAmazonHolVcs));

        /// <summary>
        /// When false, Execute skips fetching and only marks the user's VCS data as processed.
        /// </summary>
        private readonly bool _newDataAvailable;
        private readonly IDatabaseConnection _connection;
        private readonly IAmazonInvoiceService _invoiceService;
        private readonly IMarktplatzCharacterRepairService _characterRepairService;
        /// <summary>
        /// Stopped in Execute's finally, so after Execute it keeps the final elapsed time for
        /// IsTimeOut in WorkOnResult. If Execute returns early, it never starts, and IsTimeOut
        /// stays false.
        /// </summary>
        private readonly Stopwatch _stopwatch = new Stopwatch();
        #endregion

        #region Constructor

        /// <summary>
        /// Sets the endpoint, JSON response mode and auth on the base call, then resolves the
        /// database connection and both services used later.
        /// </summary>
        public CallAmazonHolVcs(miroDex user, ICallProgress callProgress, IPlattformAbgleichOptionen oPlattformAbgleichOptionen, ICallDebugSession callDebugSession, bool newDataAvailable) : base(callDebugSession, oPlattformAbgleichOptionen)
        {
            _newDataAvailable = newDataAvailable;
            oUser = user;
            CallProgress = callProgress;
            URL = AmazonCalls.AmazonCallGetVCSPos;
            ResponseMode = ThreadOutputModes.OUTPUT_JSON;
            setAuth(user);
            SetWawiVersion();
            Callname = "Empfange VCS Rechnungsdaten";
            CallProgress.doLog(Callname, 10);
            GenericResponseErrorMessage = "Fehler beim Abholen von VCS Rechnungsdaten: {0}";
            GenericJsonReadErrorMessage = "Exception beim Read von JSON bei VCS Rechnungsdaten: {0}";

            // Execute's finally closes this connection, so one instance supports one Execute run.
            _connection                 = cylatroDBConnection.Current.GetDatabaseConnection();
            _invoiceService             = this.GetDependencyResolver().GetInstance<IAmazonInvoiceService>();
            _characterRepairService     = this.GetDependencyResolver().GetInstance<IMarktplatzCharacterRepairService>();
        }

        #endregion

        public override bool Execute()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonHolVCS.Execute");

            // Even without new data, the processed status is still set and the call reports
            // success.
            if (!_newDataAvailable)
            {
                Trace.WriteLine("AmazonDebug: Finished CallAmazonHolVCS.Execute !this._newDataAvailable");
                SetVerarbeitet(out _);
                return true;
            }

            _stopwatch.Start();
            try
            {
                using var loggerVcsSelfInvoice = LoggerFactory.CreateSilentVCSSelfInvoice(oUser.kUser);

                // The server returns entries after this id. Later batches use the highest
                // MessageIdId of the previous batch instead.
                var maxMessageId = _connection.ExecuteScalar<long>(@"SELECT MAX(tVcs.kMessageId) AS kMessageId
                                            FROM Amazon.tVcs 
                                            WHERE tVcs.kUser = @UserId", new { UserId = oUser.kUser });

                var succeeded = GetVcsData(maxMessageId, loggerVcsSelfInvoice);
                // Runs whether or not fetching succeeded. The duration is logged only when
                // SetVerarbeitet actually ran.
                if (SetVerarbeitet(out var elapsed)) loggerVcsSelfInvoice.Debug($"Statussetzen - Verarbeitet {61501}. Dauer {GetFormatedTime(elapsed)}");
                if (!succeeded) loggerVcsSelfInvoice.Error("Beim Abholen der VCS Daten ist es zum Fehler gekommen!");

                Trace.WriteLine("AmazonDebug: Finished CallAmazonHolVCS.Execute");

                // Failures show up only through Error and the log. The return value stays true on
                // every path.
                return true;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                Trace.WriteLine(ex);
                Trace.WriteLine("AmazonDebug: Finished CallAmazonHolVCS.Execute Exception");
                return true;
            }
            finally
            {
                _stopwatch.Stop();
                _connection.Close();
            }
        }

        /// <summary>
        /// Returns false with a zero elapsed time when VcsModus is None. Otherwise it marks the
        /// user's VCS data as processed with code 61501 and reports how long that took.
        /// </summary>
        private bool SetVerarbeitet(out TimeSpan elapsed)
        {
            elapsed = default;
            if (oUser.VcsModus == VcsModus.None) return false;

            var stopwatch = Stopwatch.StartNew();
            _invoiceService.VcsService.SetProcessedWithErrorCode(new(oUser.kUser), 61501);
            stopwatch.Stop();

            elapsed = stopwatch.Elapsed;
            return true;
        }

        private void ResetVcsSperre()
        {
            // Clears the lock date only when one is set, so an unset date causes no Save.
            if (oUser.dVcsSperreUtc <= DateTime.MinValue) return;

            oUser.dVcsSperreUtc = DateTime.MinValue;
            oUser.Save();
        }

        /// <summary>
        /// Post-Processing des abgeholten Ergebnisses
        /// </summary>
        public override bool WorkOnResult()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonHolVCS.WorkOnResult");

            // Skips invoice creation when fetching has already used the five-minute budget.
            if (!IsTimeOut)
            {
                try
                {
                    using var loggerVcsSelfInvoice = LoggerFactory.CreateSilentVCSSelfInvoice(oUser.kUser);
                    loggerVcsSelfInvoice.Debug("Starte mit der Verarbeitung der VCS Belegen");

                    // Forwards the creation service's log events into the VCS logger while Run
                    // executes.
                    _invoiceService.VcsService.CreationService.LogChanged += (sender, args) => { loggerVcsSelfInvoice.Convert(args); };
                    _invoiceService.VcsService.CreationService.Run(new(oUser.kUser));
                }
                catch (Exception ex)
                {
                    Error = ex.Message;
                    Trace.WriteLine(ex);
                }
            }

            Trace.WriteLine("AmazonDebug: Finished CallAmazonHolVCS.WorkOnResult");

            return true;
        }

        private void SetVcsSperre(DateTime vcsSperrdatum)
        {
            // The date comes from GetVcsData, which takes it right after the HTTP call succeeds,
            // not when the import ends.
            oUser.dVcsSperreUtc = vcsSperrdatum;
            oUser.Save();
        }

        private bool GetVcsData(long maxMessageId, LoggerVCSSelfInvoice logger)
        {
            logger.Information("Hole VCS Belege ab.");

            // Tells the server where to resume. Recursive calls replace it with the last batch's
            // highest id.
            SetPostVar("kMessageId", maxMessageId);

            if (!ExecuteCall())
            {
                logger.Error(Error);
                return false;
            }

            var sperrdatum = DateTime.UtcNow;

            try
            {
                // wenn output leer ist -> Server schickt keine Daten -> fertig
                if (string.IsNullOrWhiteSpace(Output))
                {
                    logger.Debug("Der Server hat keine Daten geschickt. Beende das Abholen der Daten.");
                    ResetVcsSperre();
                    return true;
                }

                // Fills oStdCallResponse. ShowError is logged only when it is non-empty.
                if (!ProcessJsonResult())
                {
                    if (oStdCallResponse.ShowError.Length > 0) logger.Error(oStdCallResponse.ShowError);
                    return false;
                }

                Log.Debug($"VCS-JSON: {Output}");
                var data = JsonConvert.DeserializeObject<AmazonVcsImportData>(Output);
                if (data == null) return false;

                // Only the FAILURE plus STOP combination aborts. Any other result or proceed value
                // continues to the import.
                if (oStdCallResponse.Result == "FAILURE" && oStdCallResponse.Proceed == "STOP")
                {
                    logger.Warning("VCS-Abgleich abgebrochen. Daten konnten nicht abgeholt werden.");
                    return false;
                }

                var abgleichEntities = data.Entities;

                logger.Information($"{abgleichEntities.Count} VCS Datensätze abgeholt");

                // An empty batch clears the lock, just as an empty reply does.
                if (abgleichEntities.Count == 0)
                {
                    ResetVcsSperre();
                    return true;
                }

                // SKUs are repaired before import, so the stored values are the repaired ones.
                foreach (var entry in abgleichEntities) entry.SKU = _characterRepairService.RepairCharacters(entry.SKU);

                try
                {
                    // The lock is set before importing. If the import throws, the lock stays set
                    // and false is returned.
                    SetVcsSperre(sperrdatum);
                    ImportNewData(abgleichEntities, logger);
                }
                catch (Exception ex)
                {
                    Error = ex.Message;
                    logger.Error("Fehler beim Import von VCS Daten", ex);
                    return false;
                }

                // A count that is an exact multiple of 100 is treated as a full page, so another
                // batch may follow. Example: 100 entries with highest id 5400 make the next call
                // post kMessageId 5400, while 37 entries end the loop. The timeout check stops the
                // recursion after five minutes.
                if (!IsTimeOut && abgleichEntities.Count != 0 && abgleichEntities.Count % 100 == 0) return GetVcsData(abgleichEntities.Max(item => item.MessageIdId), logger);
            }
            catch (Exception ex)
            {
                // Any parse or processing exception also sets the lock date taken after the call.
                SetVcsSperre(sperrdatum);
                logger.Error("Exception beim Laden von VCS Rechnungsdaten", ex);
                return false;
            }

            Trace.WriteLine("AmazonDebug: Finished CallAmazonHolVCS.WorkOnResult");

            return true;
        }


        private void ImportNewData(List<AmazonVcsImportEntity> abgleichEntities, LoggerVCSSelfInvoice logger)
        {
            // Callers already filter out empty lists; this guard keeps the import service from
            // being called with nothing.
            if (abgleichEntities.Count == 0) return;

            var abgleichEntitiesList = abgleichEntities.ToList();
            logger.Information($"{abgleichEntitiesList.Count} VCS Positionen abgeholt.");
            var stopwatch = Stopwatch.StartNew();

            try
            {
                _invoiceService.VcsService.ImportInvoices(abgleichEntitiesList, new(oUser.kUser));
                // Failed-invoice state is reset only for the transaction ids just imported, and
                // only after ImportInvoices succeeds.
                _invoiceService.VcsService.ResetFailedInvoices(new(oUser.kUser), abgleichEntitiesList.Select(item => item.TransactionID));
            }
            catch (Exception ex)
            {
                logger.Error("Import-Fehler", ex);
                // Rethrown so GetVcsData catches it, sets Error and returns false.
                throw;
            }


            stopwatch.Stop();
            logger.Information($"{abgleichEntitiesList.Count} VCS Positionen eingelesen: {GetFormatedTime(stopwatch.Elapsed)}");
            // Only entries with a real ShipmentDate are passed on, so unset dates never overwrite
            // stored ones.
            _invoiceService.VcsService.UpdateDateInBestelldatumLand(abgleichEntitiesList.Where(item => item.ShipmentDate > DateTime.MinValue).ToList(), new(oUser.kUser));
            // Uses the call-wide _stopwatch, so this is the time since Execute started, not since
            // this batch started.
            logger.Information($"{abgleichEntitiesList.Count} VCS Positionen abgeholt und verarbeitet in {GetFormatedTime(_stopwatch.Elapsed)}.");
        }

        /// <summary>
        /// Hours are folded into minutes: 1h 5m 7s gives "65min 07sec". Whole days are not
        /// included.
        /// </summary>
        private static string GetFormatedTime(TimeSpan timeSpan) => $"{timeSpan.Hours * 60 + timeSpan.Minutes:D2}min {timeSpan.Seconds:D2}sec";

        /// <summary>
        /// Five-minute budget measured from the start of Execute.
        /// </summary>
        private bool IsTimeOut => _stopwatch.Elapsed >= new TimeSpan(0, minutes: 5, seconds: 0);
    }
}
