/*
 * Fetches Amazon settlement data for one user and stores it. Execute reads the highest message ids
 * already stored for settlements and for settlement positions, posts them as kMessageId and
 * kMessageId2, then runs the call and the JSON result processing, and logs this.Error to the
 * logbook if either fails. WorkOnResult takes the response's oData object, stamps every settlement
 * and position with the user's kUser, repairs position SKUs and inserts both lists. When the
 * response reports that no further data remains, it builds FBA return positions and, unless the
 * Amazon return feature flag is on, creates credit notes or cancellations for all returns.
 */
using System;
using System.Diagnostics;
using System.Threading;
using melveFen.Classes.Amazon;
using melveFen.Classes.plattformen.calls.DebugSession;
using CYLATRO.Database;
using CYLATRO.Entities;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts;
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;
using prireTec.classes.Models.Amazon.Retouren;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StoredProcedures = CYLATRO.Entities.StoredProcedures;

namespace melveFen.Classes.plattformen.calls.amazon
{
    public class CallAmazonHolSettlement : AmazonCall
    {
        /// <summary>
        /// Resolved in the constructor through the dependency resolver and used in WorkOnResult to
        /// repair SKUs before they are inserted.
        /// </summary>
        private readonly IMarktplatzCharacterRepairService _characterRepairService;

        #region .ctor
        public CallAmazonHolSettlement(miroDex oUser, ICallProgress oCallProgress, IPlattformAbgleichOptionen oPlattformAbgleichOptionen, ICallDebugSession callDebugSession)
            : base(callDebugSession, oPlattformAbgleichOptionen)
        {
            this.oUser = oUser;
            this.CallProgress = oCallProgress;

            this.URL = AmazonCalls.AmazonCallGetSettlement;
            this.ResponseMode = 2;

            this.setAuth(oUser);
            this.SetWawiVersion();

            this.Callname = "Empfange Abrechnungsdaten";
            oCallProgress.doLog(this.Callname, 10);
            // The error messages are format strings with one placeholder.
            this.GenericResponseErrorMessage = "Fehler beim Abholen von Abrechnungsdaten: {0}";
            this.GenericJsonReadErrorMessage = "Exception beim Read von JSON bei Abrechnungsdaten: {0}";

            _characterRepairService = this.GetDependencyResolver().GetInstance<IMarktplatzCharacterRepairService>();
        }
        #endregion

        #region Methods

        public override bool Execute()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonHolSettlement.Execute");
            // If the scalar comes back empty, result stays 0 and 0 is posted as kMessageId.
            long result = 0;
            //SETTLEMENTS
            var oSelectString = DB.getScalar($@"SELECT MAX(kMessageId) AS kMessageId
                                                    FROM pf_amazon_settlement 
                                                    WHERE kUser = {oUser.kUser}");

            if (oSelectString.Length > 0)
            {
                result = Convert.ToInt64(oSelectString);
            }

            SetPostVar("kMessageId", result);
            // Reset so that the settlement id cannot carry over into kMessageId2 when the position
            // query returns an empty scalar.
            result = 0;

            //SETTLEMENTPOS
            oSelectString = DB.getScalar(@"SELECT MAX(kMessageId) AS kMessageId
                                                    FROM pf_amazon_settlementpos 
                                                    WHERE kUser=" + oUser.kUser.ToString());

            if (oSelectString.Length > 0)
            {
                result = Convert.ToInt64(oSelectString);
            }
            SetPostVar("kMessageId2", result);

            // processResult runs only if ExecuteCall succeeded, because && short-circuits; a
            // failure in either step falls through to the error log and false.
            if (this.ExecuteCall(CancellationToken.None) && this.processResult())
            {
                Trace.WriteLine("AmazonDebug: Finished CallAmazonHolSettlement.Execute this.processResult()");
                return true;
            }

            dbPf_logbuch.doLog(oUser.kUser, this.Callname, "Fehler", this.Error);
            Trace.WriteLine("AmazonDebug: Finished CallAmazonHolSettlement.Execute");
            return false;
        }

        protected bool processResult()
        {
            return this.ProcessJsonResult();
        }

        public override bool WorkOnResult()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonHolSettlement.WorkOnResult");
            // The oData property must hold a JSON object, since the cast to JObject would fail on
            // any other token type.
            cylatroObject DataObj = new cylatroObject((JObject)oResultJSONObject.Property("oData").Value);

            //HINWEIS: NULL-Values are ignored to not overwrte any column with NULL
            cylatroPf_amazon_settlementList AmazonSettlementList = JsonConvert.DeserializeObject<cylatroPf_amazon_settlementList>(DataObj.GetStringOrDefault("oSettlement_arr", ""), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            cylatroPf_amazon_settlementposList AmazonSettlementPosList = JsonConvert.DeserializeObject<cylatroPf_amazon_settlementposList>(DataObj.GetStringOrDefault("oSettlementPos_arr", ""), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

            // Defaults to -1 when the flag is absent, so only an explicit 1 triggers the follow-up
            // return processing below.
            int noMoreData = DataObj.GetInt32OrDefault("nKeineWeiterenDatenVorhanden", -1);
            foreach (cylatroPf_amazon_settlement item in AmazonSettlementList)
            {
                item.kUser = oUser.kUser;
            }

            foreach (cylatroPf_amazon_settlementpos item in AmazonSettlementPosList)
            {
                item.kUser = oUser.kUser;
                // Positions get kUser like settlements, and their SKU is also passed through the
                // character repair before it is stored.
                item.SKU = _characterRepairService.RepairCharacters(item.SKU);
            }

            // Settlements are inserted before positions, and the logbook entry then records how
            // many of each were read in.
            AmazonSettlementList.insertInDB(false);
            AmazonSettlementPosList.insertInDB(false);
            dbPf_logbuch.doLog(oUser.kUser, "Abrechnungsdaten", $"Abrechnungsdaten eingelesen [{oUser.cName}]: {AmazonSettlementList.Count} Abrechnungen | {AmazonSettlementPosList.Count} Einträge", string.Empty);

            // Only the final batch, marked by nKeineWeiterenDatenVorhanden = 1, runs the return
            // steps; earlier batches just store data and return true.
            if (noMoreData == 1)
            {
                // The connection is disposed as soon as the stored procedure for FBA return
                // positions has run.
                using (DatabaseConnection connection = DbConnectionManager.Current.GetDatabaseConnection())
                {
                    StoredProcedures.Amazon_spErstelleFbaRetourePositionen(oUser.kUser, connection);
                }

                // If no feature flag service can be resolved, the flag counts as off and the
                // credit-note path below runs.
                if (ObjectExtensions.DefaultDependencyResolver.TryGetInstance<IFeatureFlagService>(out IFeatureFlagService featureFlagService)
                    && featureFlagService.IsFeatureActivated(AmazonFeatureFlags.AmazonReturn))
                {
                    Trace.WriteLine("AmazonDebug: Finished CallAmazonHolSettlement.WorkOnResult (Amazon-Return Feature-Flag aktiviert");
                    return true;
                }

                // Uses the resolved IRechnungCreateService to create a credit note or cancellation
                // for every return the repository holds.
                var retourenRepository = new AmazonRetourenRepository();
                var rechnungCreateService = this.GetDependencyResolver().GetInstance<IRechnungCreateService>();
                retourenRepository.CreateGutschriftOrStornoForAllRetouren(rechnungCreateService);
            }

            Trace.WriteLine("AmazonDebug: Finished CallAmazonHolSettlement.WorkOnResult");
            // Reached both after the credit-note path and when more data remains, so WorkOnResult
            // returns false on no path.
            return true;
        }
        #endregion

    }
}
