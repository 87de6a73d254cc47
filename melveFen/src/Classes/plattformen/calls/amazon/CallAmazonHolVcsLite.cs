/*
 * Fetches Amazon VCS-Lite invoice data page by page, imports it, and then starts the processing of
 * the imported documents. Execute calls GetVcsLiteData, which builds the request URL from the
 * user's settings and runs the GET call. It deserializes the JSON, repairs SKU characters, imports
 * the invoices and stores the last report id on the user, calling itself again while pages keep
 * arriving and the five-minute budget is not used up. Execute then sets the processing status and,
 * depending on VcsModus, either marks entries with an error code or runs a stored procedure that
 * releases orders for invoicing. WorkOnResult is meant to follow Execute, because it reads the
 * same stopwatch and skips processing once the budget has been spent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.Amazon;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using CYLATRO.Database;
using CYLATRO.Entities;
using StoredProcedures = CYLATRO.Entities.StoredProcedures;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkaufskanaele;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Dtos.Invoices;
using log4net;
using Newtonsoft.Json;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services;

namespace melveFen.Classes.plattformen.calls.amazon
{

    public class CallAmazonHolVcsLite : AmazonCall
    {
        private readonly IDatabaseConnection _connection;
        private readonly IAmazonInvoiceService _invoiceService;
        private readonly IMarktplatzCharacterRepairService _characterRepairService;
        /// <summary>
        /// Started in Execute and stopped in its finally block; Elapsed keeps its value after
        /// stopping, so WorkOnResult still sees the time the fetch took.
        /// </summary>
        private readonly Stopwatch _stopwatch = new Stopwatch();
        /// <summary>
        /// Five minutes: the time budget for the whole fetch and for deciding whether WorkOnResult
        /// runs.
        /// </summary>
        private readonly TimeSpan _defaultTimeSpan = new TimeSpan(0,0,5,0,0);

        private bool IsTimeOut => _stopwatch.Elapsed >= _defaultTimeSpan;

        /// <summary>
        /// The connection taken here is closed in Execute's finally block, so each instance serves
        /// a single Execute run.
        /// </summary>
        public CallAmazonHolVcsLite(miroDex user, ICallProgress callProgress, IPlattformAbgleichOptionen oPlattformAbgleichOptionen, melveFen.Classes.plattformen.calls.DebugSession.ICallDebugSession callDebugSession)
            : base(callDebugSession, oPlattformAbgleichOptionen)
        {
            CallProgress = callProgress;
            oUser        = user;
            _connection = DbConnectionManager.Current.GetDatabaseConnection();
            setAuth(user);
            SetWawiVersion();

            ResponseMode        = CallResponseMode.Json;
            Callname            = "Empfange VCS-Lite Rechnungsdaten";
            CallProgress.doLog(Callname, 10);
            GenericResponseErrorMessage = "Fehler beim Abholen von VCS-Lite Rechnungsdaten: {0}";
            GenericJsonReadErrorMessage = "Exception beim Read von JSON bei VCS-Lite Rechnungsdaten: {0}";
            _invoiceService = this.GetDependencyResolver().GetInstance<IAmazonInvoiceService>();
            _characterRepairService = this.GetDependencyResolver().GetInstance<IMarktplatzCharacterRepairService>();
        }

        /// <summary>
        /// A positive day count requests a time window; otherwise paging continues from the stored
        /// id. For example, with 7 days the URL carries requestForLastDays=7. SaveUserInformation
        /// then resets the count to 0, so any following recursive call pages by lastId.
        /// </summary>
        private string BuildUrl()
        {
            if (oUser.nVcsLiteRequestForLastDays <= 0)
            {
                return $"{AmazonCalls.AmazonCallGetVcsLite}?lastId={oUser.nLastVcsLiteId}&asJson=0";
            }

            return $"{AmazonCalls.AmazonCallGetVcsLite}?requestForLastDays={oUser.nVcsLiteRequestForLastDays}&asJson=0";
        }

        /// <summary>
        /// Always returns true, even when fetching fails or an exception is thrown. A fetch failure
        /// is only logged, and an exception message is stored in Error.
        /// </summary>
        public override bool Execute()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonHolVcsLite.Execute");
            _stopwatch.Start();

            try
            {
                using (var logger = LoggerFactory.CreateSilentVCSSelfInvoice(oUser.kUser))
                {
                    var daten = GetVcsLiteData(logger);
                    
                    logger.Debug("Setze VCS Belege als verarbeitet bei vorhandenen VCS-Lite Belegen");

                    var buchungsdatenService = this.GetInstanceResolver().GetInstance<IAmazonInvoiceService>();
                    Stopwatch localTimer = Stopwatch.StartNew();
                    // Runs whether or not the fetch succeeded, so documents already stored get
                    // their status even when the download failed.
                    buchungsdatenService.VcsLiteService.SetProcessingStatus(new AmazonUserKey(oUser.kUser));
                    localTimer.Stop();
                    logger.Debug("Statussetzen. Dauer " + GetFormatedTime(localTimer.Elapsed));

                    if (oUser.VcsModus == VcsModus.VcsCom)
                    {
                        localTimer.Restart();
                        buchungsdatenService.VcsLiteService.SetProcessedWithErrorCode(new AmazonUserKey(oUser.kUser), 61501);
                        logger.Debug("Statussetzen - Verarbeitet 61501. Dauer " + GetFormatedTime(localTimer.Elapsed));
                        localTimer.Stop();
                    }
                    else
                    {
                        localTimer.Restart();
                        int? rechnungenAnzahl = 0;
                        // The stored procedure writes its count into the ref argument;
                        // GetValueOrDefault below prints 0 if it comes back null.
                        StoredProcedures.Amazon_spRechnungsstellungFreigeben(oUser.kUser, ref rechnungenAnzahl, _connection);
                        logger.Debug($"{rechnungenAnzahl.GetValueOrDefault()} Aufträge zur Rechnungsstellung freigegeben. Dauer {GetFormatedTime(localTimer.Elapsed)}");
                        localTimer.Stop();
                    }

                    if (!daten)
                    {
                        logger.Error("Beim Abholen der VCS-Lite Daten ist es zum Fehler gekommen!", null);
                    }
                    Trace.WriteLine("AmazonDebug: Finished CallAmazonHolVcsLite.Execute");
                    return true;
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                Trace.WriteLine(ex);
                return true;
            }
            finally
            {
                _stopwatch.Stop();
                _connection.Close();
            }
        }

        /// <summary>
        /// Skips the save when no lock date is set, so an already cleared lock causes no database
        /// write.
        /// </summary>
        private void ResetVcsLiteSperre()
        {
            if (oUser.dVcsLiteSperreUtc <= DateTime.MinValue)
            {
                return;
            }
            oUser.dVcsLiteSperreUtc = DateTime.MinValue;
            oUser.Save();
        }

        private void SetVcsLiteSperre(DateTime vcsLiteSperrdatum)
        {
            oUser.dVcsLiteSperreUtc = vcsLiteSperrdatum;
            oUser.Save();
        }

        /// <summary>
        /// Returns false on a failed call, a null deserialization or an exception, and true
        /// otherwise. Recursion continues only while pages arrive and IsTimeOut is false.
        /// </summary>
        private bool GetVcsLiteData(LoggerVCSSelfInvoice logger)
        {
            logger.Information("Hole VCS-Lite Belege ab.");

            URL = BuildUrl();

            if (!ExecuteGetCall())
            {
                logger.Error(Error, null);
                return false;
            }

            // Taken once per page before any processing; the same value is stored as the lock date
            // before import and in the catch block.
            DateTime vcsLiteSperrdatum = DateTime.UtcNow;
            try
            {
                // An empty response ends the fetch and clears the lock date.
                if (string.IsNullOrEmpty(Output))
                {
                    logger.Debug("Der Server hat keine Daten geschickt. Beende das Abholen der Daten.");
                    ResetVcsLiteSperre();
                    return true;
                }

                Log.Debug("VCS-Lite-JSON: " + Output);

                var vcsLiteDaten = JsonConvert.DeserializeObject<AmazonVcsLiteImportData>(Output);
                if (vcsLiteDaten == null)
                {
                    // Returns without changing the lock date or the stored id.
                    return false;
                }

                var liste = vcsLiteDaten.Data;
                if (!liste.Any())
                {
                    // An empty report with a higher id still advances paging. For example, stored
                    // id 100 and report id 101 saves 101 and fetches again with lastId=101. An id
                    // that is not higher stops the loop.
                    if (oUser.nLastVcsLiteId < vcsLiteDaten.Id)
                    {
                        logger.Warning($"Der Server hat einen leeren Bericht mit der Id {vcsLiteDaten.Id} übermittelt.");
                        ResetVcsLiteSperre();
                        SaveUserInformation(vcsLiteDaten);

                        if (!IsTimeOut)
                        {
                            return GetVcsLiteData(logger);
                        }
                        logger.Information("Maximale Dauer von " + GetFormatedTime(_defaultTimeSpan) +
                                           " für das Abholen der Daten erreicht. Beende das Abholen der Daten.");
                    }
                    return true;
                }

                logger.Information($"{liste.Count} VCS-Lite Datensätze abgeholt");

                foreach (var item in liste)
                {
                    // Character repair runs before import, so the stored SKUs are the repaired
                    // values.
                    item.SKU = _characterRepairService.RepairCharacters(item.SKU);
                }

                // The lock stays set after a successful import; only a later empty or empty-data
                // response clears it.
                SetVcsLiteSperre(vcsLiteSperrdatum);

                _invoiceService.VcsLiteService.ImportInvoices(liste, new AmazonUserKey(oUser.kUser));
                // Only failed invoices whose transaction ids appear in this page are reset.
                _invoiceService.VcsLiteService.ResetFailedInvoices(new AmazonUserKey(oUser.kUser),
                    liste.Select(item => item.TransactionID));
                _invoiceService.VcsLiteService.UpdateDateInBestelldatumLand(liste, new AmazonUserKey(oUser.kUser));

                // The id is saved after the import calls, so if one of them throws, lastId does
                // not advance and the next run requests the same page again.
                SaveUserInformation(vcsLiteDaten);

                if (IsTimeOut)
                {
                    logger.Information("Maximale Dauer von " + GetFormatedTime(_defaultTimeSpan) +
                                       " für das Abholen der Daten erreicht. Beende das Abholen der Daten.");
                }

                // Moves on to the next page with the lastId that was just saved.
                if (!IsTimeOut && liste.Any())
                {
                    return GetVcsLiteData(logger);
                }
            }
            catch (Exception ex)
            {
                SetVcsLiteSperre(vcsLiteSperrdatum);
                logger.Error("Exception beim Laden von VCS-Lite Rechnungsdaten", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Also saves the user when the id has not changed, because the day-window reset must be
        /// persisted before the next request.
        /// </summary>
        private void SaveUserInformation(AmazonVcsLiteImportData vcsLiteDaten)
        {
            oUser.nLastVcsLiteId = vcsLiteDaten.Id;

            if (oUser.nVcsLiteRequestForLastDays > 0)
            {
                oUser.nVcsLiteRequestForLastDays = 0;
            }

            oUser.Save();
        }

        /// <summary>
        /// Does nothing if Execute spent the full time budget. Exceptions are only traced, and the
        /// method always returns true.
        /// </summary>
        public override bool WorkOnResult()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonHolVcsLite.WorkOnResult");
            if (!IsTimeOut)
            {
                try
                {
                    var buchungsService = _invoiceService.VcsLiteService.CreationService;
                    using (var logger = LoggerFactory.CreateSilentVCSSelfInvoice(oUser.kUser))
                    {
                        logger.Debug("Starte mit der Verarbeitung der VCS-Lite Belegen");
                        // Forwards the creation service's log events to this run's logger, which
                        // is disposed after Run returns.
                        buchungsService.LogChanged += (sender, args) => logger.Convert(args);
                        buchungsService.Run(new AmazonUserKey(oUser.kUser), default(System.Threading.CancellationToken));
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
            }
            Trace.WriteLine("AmazonDebug: Finished CallAmazonHolVcsLite.WorkOnResult");
            return true;
        }

        /// <summary>
        /// Hours are folded into minutes and days are ignored. For example, 1 h 5 min 7 s gives
        /// "65min 07sec".
        /// </summary>
        private static string GetFormatedTime(TimeSpan timeSpan) => $"{timeSpan.Hours * 60 + timeSpan.Minutes:D2}min {timeSpan.Seconds:D2}sec";

        /// <summary>
        /// Class-wide log4net logger; GetVcsLiteData writes the raw JSON response to it at debug
        /// level.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(CallAmazonHolVcsLite));
    }
}
