/*
 * Fetches VCS-Lite self-invoice line items for one user from an Amazon endpoint, stores them, and
 * then runs the processing service on the stored rows. Execute pulls pages through GetVcsLiteData,
 * which calls itself again while full pages of 1000 keep arriving, and clears in-progress flags
 * once anything was stored. WorkOnResult runs only when VCS3 is on with the Lite type, and repeats
 * AmazonEasyVCSService while the user's row count keeps changing. Both loops share a five-minute
 * limit on _stopwatch, which WorkOnResult starts.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Amazon;
using CYLATRO.Database.Repositories.Amazon;
using melveFen.Classes.Amazon;
using melveFen.Classes.Amazon.VCS3;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using prireTec.classes.solsaTecOLD;
using lanvaFen.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace melveFen.Classes.plattformen.calls.amazon
{
    public class CallAmazonHolVCSSelfInvoice : AmazonCall
    {
        /// <summary>
        /// Set by the caller; when false, Execute skips the download and reports success.
        /// </summary>
        private readonly bool _newDataAvailable;
        private readonly IDatabaseConnection _connection;
        /// <summary>
        /// Running count of line items stored across all pages of one Execute; it decides whether
        /// ResetInProgress runs.
        /// </summary>
        private int _anzahlDaten;
        /// <summary>
        /// Shared time budget for the paging and processing loops; each loop stops once it passes
        /// five minutes.
        /// </summary>
        private readonly Stopwatch _stopwatch = new();

        public CallAmazonHolVCSSelfInvoice(miroDex user, ICallProgress callProgress,
           IPlattformAbgleichOptionen plattformAbgleichOptionen, ICallDebugSession callDebugSession, bool newDataAvailable) : base(callDebugSession, plattformAbgleichOptionen)
        {
            oUser = user;
            CallProgress = callProgress;
            // The endpoint URL is the base address followed by the value GetVIDRTimestamp returns
            // for this user.
            URL = string.Format("{0}{1}", AmazonCalls.AmazonCallGetVCSSelfInvoicePos, cylatroVcsselfinvoiceList.GetVIDRTimestamp(user.kUser));
            setAuth(user);
            Callname = "Empfange VCS-Lite Rechnungsdaten";
            CallProgress.doLog(Callname, 10);
            _connection = DbConnectionManager.Current.GetDatabaseConnection();
            _newDataAvailable = newDataAvailable;
        }

        public override bool Execute()
        {
            if (!_newDataAvailable)
            {
                return true;
            }

            bool retatrn;
            Stopwatch executionTime = new();
            executionTime.Start();
            try
            {
                using LoggerVCSSelfInvoice logger = LoggerFactory.CreateSilentVCSSelfInvoice();
                logger.LoggingInfo = new LoggingInfo(oUser.kUser);
                logger.Information("Hole VCS-Lite Daten ab");
                retatrn = GetVcsLiteData(logger);
                executionTime.Stop();
                logger.Information($"VCS-Lite Daten Abholdauer: {GetFormattedTime(executionTime.Elapsed)}");
            }
            catch (Exception exp)
            {
                // Exceptions from the fetch end here, including a response without a data
                // property, which makes Property return null. They are stored in Error, the method
                // returns false, and ResetInProgress is skipped.
                Error = exp.Message;
                return false;
            }

            // Flags are cleared only when at least one line item was stored during this run.
            if (_anzahlDaten > 0)
            {
                ResetInProgress();
            }

            return retatrn;
        }

        private void ResetInProgress()
        {
            // Clears nInProgress on every row of this user that still has 1, not only on the rows
            // just inserted.
            _connection.ExecuteNonQuery(
@"UPDATE Amazon.tVcsSelfInvoice
SET tVcsSelfInvoice.nInProgress = 0
WHERE tVcsSelfInvoice.kUser = @UserId
	AND tVcsSelfInvoice.nInProgress = 1;", new { UserId = oUser.kUser });
        }

        private bool GetVcsLiteData(LoggerVCSSelfInvoice logger)
        {
            if (ExecuteGetCall())
            {
                // An empty or whitespace body counts as success with nothing to store.
                if (string.IsNullOrWhiteSpace(Output))
                {
                    return true;
                }

                JObject response = JObject.Parse(Output);
                JArray data = (JArray)response.Property("data").Value;
                // Null JSON values are skipped, so those properties keep their default values.
                var serializeOptions = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                cylatroVcsselfinvoiceList lineItems = JsonConvert.DeserializeObject<cylatroVcsselfinvoiceList>(data.ToString(), serializeOptions);
                // Each item gets the current user's key and its SKU passed through RepairSku
                // before any database step.
                foreach (cylatroVcsselfinvoice lineItem in lineItems)
                {
                    lineItem.kUser = oUser.kUser;
                    lineItem.SKU = AmazonSpecialCharacterService.RepairSku(lineItem.SKU);
                }

                // The load, duplicate removal, insert and country update run only for a non-empty
                // page, and in that order.
                if (lineItems.Any())
                {
                    cylatroVcsselfinvoiceList.LoadVcsData(lineItems);
                    cylatroVcsselfinvoiceList.DeleteDuplicates(lineItems);
                    lineItems.insertInDB(false);
                    UpdateBestellLand(lineItems);
                    _anzahlDaten += lineItems.Count;
                }

                logger.Information($"{lineItems.Count} VCS-Lite Rechnungsdaten eingelesen");
                dbPf_logbuch.doLog(oUser.kUser, "VCS Self-Invoice Rechnungsdaten", $"Rechnungsdaten eingelesen [{oUser.cName}]: {lineItems.Count}", string.Empty);

                // Paging stops after five minutes or on a page below 1000 items, while a page of
                // exactly 1000 triggers another request. For example, pages of 1000, 1000 and 412
                // mean three requests.
                if (_stopwatch.Elapsed >= new TimeSpan(0, 0, 5, 0, 0) || lineItems.Count < 1000)
                {
                    return true;
                }

                logger.Information("Hole weitere VCS-Lite Daten vom Server ab.");
                // The URL lookup is repeated after this page's insert and before the recursive
                // call.
                URL = string.Format("{0}{1}", AmazonCalls.AmazonCallGetVCSSelfInvoicePos, cylatroVcsselfinvoiceList.GetVIDRTimestamp(oUser.kUser));
                GetVcsLiteData(logger);
            }
            else
            {
                // A failed GET is only logged; the method still returns true.
                logger.Error($"Fehler beim Abholen der VCS-Lite Daten. {Error}", null);
            }

            return true;
        }

        public override bool WorkOnResult()
        {
            // Processing runs only when VCS3 is enabled with the Lite type; otherwise the call
            // reports success without doing any work.
            if (!GlobalOptions.VCS3 || GlobalOptions.VCSTyp != prireTec.DbaLayer.Amazon.VcsTyp.Lite)
            {
                return true;
            }

            _stopwatch.Start();
            try
            {
                using LoggerVCSSelfInvoice logger = LoggerFactory.CreateSilentVCSSelfInvoice();
                VerarbeiteVCSLiteDaten(logger);
            }
            catch (Exception exp)
            {
                // Errors are written only to trace, and WorkOnResult still returns true.
                Trace.WriteLine(exp);
            }

            return true;
        }

        private void VerarbeiteVCSLiteDaten(LoggerVCSSelfInvoice logger)
        {
            // Counts are taken before and after a pass; an unchanged count ends the loop.
            int anzahlVcsLiteDaten = GetAnzahlVcsLiteDaten();

            // Each pass runs in its own session from BeginSession, which is disposed before the
            // next count.
            using (var dbConnection = _connection.BeginSession())
            {
                try
                {
                    var service = new AmazonEasyVCSService(oUser.kUser, prireTec.DbaLayer.Amazon.VcsTyp.Lite, logger, dbConnection);
                    service.Run();
                }
                catch (Exception exc)
                {
                    // A failing pass is logged and stored in Error, and the count check then still
                    // decides whether to run again.
                    logger.Error(exc.Message, exc);
                    Error = exc.Message;
                }
            }

            int anzahlVcsLiteDatenNeu = GetAnzahlVcsLiteDaten();
            // Another pass runs only while under five minutes and the count moved. For example,
            // 5000 before and 4200 after leads to another pass, while 4200 both times stops.
            if (_stopwatch.Elapsed >= new TimeSpan(0, 0, 5, 0, 0) || anzahlVcsLiteDaten == anzahlVcsLiteDatenNeu)
            {
                return;
            }

            logger.Information("Verarbeite weitere VCS-Lite Daten, da das Limit von 5 min für die Verarbeitung noch nicht erreicht ist.");
            VerarbeiteVCSLiteDaten(logger);
        }

        private int GetAnzahlVcsLiteDaten()
        {
            return _connection.ExecuteScalar<int>(
@"SELECT COUNT(*) as nAnzahl 
FROM Amazon.tVcsSelfInvoice
WHERE tVcsSelfInvoice.kUser = @UserId;", new { UserId = oUser.kUser });
        }

        private void UpdateBestellLand(cylatroVcsselfinvoiceList vcsData)
        {
            if (!vcsData.Any())
            {
                return;
            }

            // Builds one entity per ShipFromCountry carrying the latest ShipmentDate in this page.
            // For example, two DE items and one FR item give two entities, with DE holding the
            // later of its two dates.
            var bestelldatumLaender = vcsData
                .GroupBy(item => item.ShipFromCountry)
                .Select(item => new { Versandland = item.Key, VcsDatum = item.Max(pos => pos.ShipmentDate) })
                .Select(item =>
                {
                    var model = new BestelldatumLandEntity
                    {
                        UserId = oUser.kUser,
                        ShipFromCountry = item.Versandland,
                        VcsDatum = item.VcsDatum
                    };

                    return model;
                })
                .ToList();

            if (!bestelldatumLaender.Any())
            {
                return;
            }

            // The merge uses a fresh connection, separate from _connection, that is disposed when
            // the method ends.
            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            var repository = new BestelldatumLandRepository(connection);
            repository.MergeVcsDate(bestelldatumLaender);
        }

        private static string GetFormattedTime(TimeSpan timeSpan)
        {
            // Hours are folded into minutes and days are dropped, e.g. 1 h 5 min 7 s gives 65min
            // 07sec.
            return $"{(timeSpan.Hours * 60) + timeSpan.Minutes:D2}min {timeSpan.Seconds:D2}sec";
        }
    }
}
