/*
 * Fetches VCS invoice positions for one user from a remote Amazon endpoint, stores them, and later
 * processes the stored rows. Execute finds the highest message id already known, posts it to the
 * server, inserts the returned positions, records the latest shipment date per ship-from country,
 * and asks again while a full page comes back. WorkOnResult runs only for the Easy VCS type
 * outside maintenance mode. It repeats the Easy VCS service while the pending row count keeps
 * changing and less than five minutes have passed. Both methods share one connection and close it
 * before they return.
 */
using melveFen.Classes.Amazon;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTecOLD;
using CYLATRO.Database;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Linq;
using prireTec.classes.solsaTec;
using melveFen.Classes.Amazon.VCS3;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using CYLATRO.Database.Entities.Amazon;
using CYLATRO.Database.Repositories.Amazon;
using lanvaFen.Logging;

namespace melveFen.Classes.plattformen.calls.amazon
{
    public class CallAmazonHolVCS : AmazonCall
    {
        /// <summary>
        /// Started in WorkOnResult and never reset, so the five-minute limit covers all recursive
        /// processing rounds together.
        /// </summary>
        readonly Stopwatch _stopwatch = new Stopwatch();
        /// <summary>
        /// When false, Execute returns true without contacting the server.
        /// </summary>
        private readonly bool _newDataAvailable;
        private readonly IDatabaseConnection _connection;
        /// <summary>
        /// Running total of positions received across all paged calls; only used to decide whether
        /// ResetInProgress runs.
        /// </summary>
        private int _anzahlDaten;

        public CallAmazonHolVCS(miroDex oUser, ICallProgress oCallProgress, IPlattformAbgleichOptionen oPlattformAbgleichOptionen, ICallDebugSession callDebugSession, bool newDataAvailable)
            : base(callDebugSession, oPlattformAbgleichOptionen)
        {
            this.oUser = oUser;

            CallProgress = oCallProgress;
            URL = AmazonCalls.AmazonCallGetVCSPos;
            ResponseMode = CallResponseMode.JsonResult;

            setAuth(oUser);
            SetWawiVersion();

            Callname = "Empfange VCS Rechnungsdaten";
            oCallProgress.doLog(Callname, 10);

            // Shared by Execute, its helpers and WorkOnResult; UpdateBestellLand uses its own
            // connection instead.
            _connection = DbConnectionManager.Current.GetDatabaseConnection();

            GenericResponseErrorMessage = "Fehler beim Abholen von VCS Rechnungsdaten: {0}";
            GenericJsonReadErrorMessage = "Exception beim Read von JSON bei VCS Rechnungsdaten: {0}";
            _newDataAvailable = newDataAvailable;
        }

        public override bool Execute()
        {
            if (!_newDataAvailable)
            {
                return true;
            }

            // Taking the MAX over the union of pending and history rows gives the highest message
            // id ever received for this user, even after rows were moved to history, so the server
            // only sends newer positions.
            long maxMessageID = _connection.ExecuteScalar<long>(
                @"SELECT MAX(VCS.kMessageId) AS kMessageId
FROM 
(
	SELECT MAX(pf_amazon_vcs_history.kMessageId) AS kMessageId
	FROM dbo.pf_amazon_vcs_history 
	WHERE kUser=@UserId
	UNION 
	SELECT MAX(pf_amazon_vcs.kMessageId) AS kMessageId
	FROM dbo.pf_amazon_vcs
	WHERE kUser=@UserId
) AS VCS",
                new
                {
                    UserId = oUser.kUser
                });

            bool ergebnis;
            try
            {
                var stopwatch = new Stopwatch();
                stopwatch.Start();
                using (var logger = LoggerFactory.CreateSilentVCSSelfInvoice())
                {
                    logger.LoggingInfo = new LoggingInfo(oUser.kUser);
                    logger.Information("Hole VCS-Daten ab");

                    ergebnis = GetVcsData(maxMessageID, logger);
                    stopwatch.Stop();

                    logger.Information($"VCS-Daten Abholdauer: {GetFormattedTime(stopwatch.Elapsed)}");
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the connection closed, then rethrown so the caller sees
                // the failure.
                dbPf_logbuch.doLog(oUser.kUser, "VCS-Rechnungsdaten", "Fehler beim Abholen von VCS-Rechnungsdaten", ex.Message);
                Error = ex.Message;
                _connection.Close();
                throw;
            }

            // Only when something arrived are in-progress flags cleared, so newly stored rows can
            // be picked up by processing.
            if (_anzahlDaten > 0)
            {
                ResetInProgress();
            }

            // The connection goes back to the pool; WorkOnResult opens it again when it needs it.
            _connection.Close();
            return ergebnis;
        }

        private void ResetInProgress()
        {
            // Affects every row of this user still flagged 1, not just the rows inserted in this
            // run.
            _ = _connection.ExecuteNonQuery(
                @"UPDATE dbo.pf_amazon_vcs
SET pf_amazon_vcs.nInProgress = 0
WHERE pf_amazon_vcs.kUser = @UserId
	AND pf_amazon_vcs.nInProgress = 1;",
                new
                {
                    UserId = oUser.kUser
                });
        }

        /// <summary>
        /// Returns false when the HTTP call or JSON handling fails, true otherwise; recursion
        /// fetches further pages starting after the highest id seen.
        /// </summary>
        private bool GetVcsData(long maxMessageId, LoggerVCSSelfInvoice logger)
        {
            SetPostVar("kMessageId", maxMessageId);
            if (!ExecuteCall())
            {
                dbPf_logbuch.doLog(oUser.kUser, Callname, "Fehler", Error);
                return false;
            }

            // An empty response means there is nothing new and counts as success.
            if (string.IsNullOrWhiteSpace(Output))
            {
                return true;
            }

            if (!ProcessJsonResult())
            {
                logger.Error("Fehler beim Abholen von VCS Rechnungsdaten: " + oStdCallResponse.ShowError);
                return false;
            }

            var oData = new cylatroObject((JObject)oResultJSONObject.Property("oData").Value);

            var oList = JsonConvert.DeserializeObject<cylatroPf_amazon_vcsList>(oData.GetStringOrDefault("oVCSPos_arr", ""), new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });

            // Every position gets the user id and UTC timestamps, and its SKU repaired, before the
            // bulk insert.
            foreach (cylatroPf_amazon_vcs pfAmazonVcs in oList)
            {
                pfAmazonVcs.kUser = oUser.kUser;
                pfAmazonVcs.dCreatedAtUtc = DateTime.UtcNow;
                pfAmazonVcs.dUpdatedAtUtc = DateTime.UtcNow;
                pfAmazonVcs.SKU = AmazonSpecialCharacterService.RepairSku(pfAmazonVcs.SKU);
            }

            oList.insertInDB(false);
            logger.Information($"{oList.Count} VCS-Rechnungsdaten eingelesen");
            dbPf_logbuch.doLog(oUser.kUser, "VCS Rechnungsdaten", $"Rechnungsdaten eingelesen [{oUser.cName}]: {oList.Count}", string.Empty);

            UpdateBestellLand(oList);

            _anzahlDaten += oList.Count;
            // A count that is a multiple of 100 is taken as a full page. For example, 100 rows
            // lead to another request from their highest kMessageId, while 73 rows stop. The
            // follow-up call's result is ignored, so this call still returns true if a later page
            // fails.
            if (oList.Any() && oList.Count % 100 == 0)
            {
                logger.Information("Hole weitere VCS-Daten vom Server ab.");
                GetVcsData(oList.Max(item => item.kMessageId), logger);
            }

            return true;
        }

        public override bool WorkOnResult()
        {
            // Positions are only fetched for other VCS types; processing happens here only for
            // Easy.
            if (GlobalOptions.VCSTyp != prireTec.DbaLayer.Amazon.VcsTyp.Easy)
            {
                return true;
            }

            if (GlobalOptions.VCSWartungsmodus)
            {
                dbPf_logbuch.doLog(oUser.kUser, "VCS Rechnungsdaten übersprungen (Wartungsmodus aktiv!)", "VCS Rechnungsdaten übersprungen (Wartungsmodus aktiv!)", string.Empty);
                return true;
            }

            // Exceptions below are only traced, and WorkOnResult returns true on every path.
            _stopwatch.Start();
            try
            {
                using (var logger = LoggerFactory.CreateSilentVCSSelfInvoice())
                {
                    VerarbeiteVCSDaten(logger);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                _connection.Close();
            }

            return true;
        }

        private void VerarbeiteVCSDaten(LoggerVCSSelfInvoice logger)
        {
            var anzahlNachVerarbeitung = GetAnzahlVcsDaten();
            // Each round runs the service inside its own session; a service exception is logged
            // and does not stop the count check below.
            using (var session = _connection.BeginSession())
            {
                try
                {
                    new AmazonEasyVCSService(oUser.kUser, prireTec.DbaLayer.Amazon.VcsTyp.Easy, logger, session).Run();
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                }
            }

            var nOldActCount = GetAnzahlVcsDaten();

            // Another round runs only if under five minutes have elapsed and the pending count
            // changed. For example, 40 rows before and 30 after lead to a further round; 40 and 40
            // stop, since the service made no progress.
            if (!(_stopwatch.Elapsed >= new TimeSpan(0, 0, 5, 0, 0)) && anzahlNachVerarbeitung != nOldActCount)
            {
                logger.Information("Verarbeite weitere VCS-Daten, da das Limit von 5 min für die Verarbeitung noch nicht erreicht ist.");
                VerarbeiteVCSDaten(logger);
            }
        }

        private int GetAnzahlVcsDaten()
        {
            return _connection.ExecuteScalar<int>(
                @"SELECT COUNT(*) AS nAnzahl
FROM dbo.pf_amazon_vcs
WHERE pf_amazon_vcs.kUser = @UserId;",
                new { UserId = oUser.kUser });
        }

        /// <summary>
        /// Groups positions by ShipFromCountry, keeps the latest ShipmentDate per country, and
        /// merges these into the per-country table for this user.
        /// </summary>
        private void UpdateBestellLand(cylatroPf_amazon_vcsList pfAmazonVcs)
        {
            if (!pfAmazonVcs.Any())
            {
                return;
            }

            var list = pfAmazonVcs
                .GroupBy(item => item.ShipFromCountry)
                .Select(item => new
                {
                    Versandland = item.Key,
                    VcsDatum = item.Max(pos => pos.ShipmentDate)
                })
                .Select(item => new BestelldatumLandEntity
                {
                    UserId = oUser.kUser,
                    ShipFromCountry = item.Versandland,
                    VcsDatum = item.VcsDatum
                })
                .ToList();

            if (!list.Any())
            {
                return;
            }

            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                var repository = new BestelldatumLandRepository(connection);
                _ = repository.MergeVcsDate(list);
            }
        }

        private static string GetFormattedTime(TimeSpan timeSpan)
        {
            // Hours are folded into minutes and days are dropped. For example, 1 h 5 min 7 s gives
            // "65min 07sec".
            return $"{timeSpan.Hours * 60 + timeSpan.Minutes:D2}min {timeSpan.Seconds:D2}sec";
        }
    }
}
