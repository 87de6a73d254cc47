/*
 * Sends a request for an FBA inbound shipment plan and turns the reply into either a list of plans
 * or a list of rejected articles. The constructor loads the user by key and builds the request
 * from the context's sender address, items and destination country. It also serialises the request
 * to JSON and sets URL and authentication, so Execute only has to send it. Execute runs the call
 * with the given cancellation token and, on success, parses the JSON and calls WorkOnResult.
 * WorkOnResult fills InboundShipmentPlan when the response reports success and FehlerArtikel
 * otherwise, and callers read these properties afterwards.
 */
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Domain;
using melveFen.Classes.plattformen.calls.DebugSession;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using CYLATRO.Infrastructure.Ioc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace melveFen.Classes.plattformen.calls.amazon
{
    using Classes.Amazon;
    using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound;
    using CYLATRO.Wawi.Contracts.Windows;
    using prireTec;
    using prireTec.classes.solsaTec;
    using prireTec.classes.solsaTecOLD;

    public class CallAmazonSendeFbaInboundCreateShipmentPlan : AmazonCall, ICallAmazonSendeFbaInboundCreateShipmentPlan
    {
        /// <summary>
        /// Kept from the constructor and passed to the call in Execute, so the request can be
        /// cancelled.
        /// </summary>
        private readonly CancellationToken _cancellationToken;

        /// <summary>
        /// Liste der Artikel die nicht im Anlieferungsplan verwendet wurden
        /// </summary>
        public IList<FbaFehlerArtikel> FehlerArtikel { get; private set; } = new List<FbaFehlerArtikel>();

        /// <summary>
        /// Liste der Anlieferungsplaene
        /// </summary>
        public IList<FbaInboundShipmentPlan> InboundShipmentPlan { get; private set; } = new List<FbaInboundShipmentPlan>();

        public CallAmazonSendeFbaInboundCreateShipmentPlan(
            CallAmazonSendeFbaInboundCreateShipmentPlanContext context,
            CancellationToken cancellationToken)
            : base(debugSession: null,
                   PlattformAbgleichOptionenBuilder.CreateAmazonAbgleichOptionen(false, false, false, true))
        {
            _cancellationToken = cancellationToken;
            // The user must be loaded before setAuth below, which takes this user.
            oUser = new miroDex();
            oUser.fillFromDB(context.UserKey.kUser);

            var contentObject = new sInboundShipmentPlanRequest(context.FromAddress, context.RequestItems.ToList(), context.ShipToCountryCode);

            URL = AmazonCalls.AmazonCallSetzeFbaInboundCreateShipmentPlan;
            ResponseMode = ResponseEnum.JSON;

            setAuth(oUser);

            // The request body is the JSON text of the plan request.
            GzipFileUpload = JsonConvert.SerializeObject(contentObject);

            Callname = "Sende FBA Anlieferungsplan";
        }

        public override bool Execute()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonSendeFBAInboundCreateShipmentPlan.Execute");
            Trace.WriteLine("führe aus: " + Callname);

            //Wenn kein Content zum Versenden vorhanden ist, soll der Aufruf auch nicht gemacht werden, wird sonst auch auf dem Server gemacht
            if (GzipFileUpload.Length == 0)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>()
                    .ShowMessage("Nichts zu versenden", false);
                return true;
            }

            if (ExecuteCall(_cancellationToken))
            {
                //gebe das Ergebniss in das Ergebniss Objekt
                var result = ProcessJsonResult() && WorkOnResult();
                Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeFBAInboundCreateShipmentPlan.Execute this.ExecuteCall()");
                return result;
            }

            // When the call itself fails, Error is logged under the call name with category Fehler
            // and false is returned.
            dbPf_logbuch.doLog(oUser.kUser, Callname, "Fehler", Error);
            Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeFBAInboundCreateShipmentPlan.Execute");
            return false;
        }

        public override bool WorkOnResult()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonSendeFBAInboundCreateShipmentPlan.WorkOnResult");

            // The useful payload sits in the oData property of the parsed response, which is cast
            // to a JObject.
            var innerResult = new cylatroObject((JObject)oResultJSONObject.Property("oData").Value);

            // Only one list is replaced per response; the other keeps its value, which on a fresh
            // instance is the empty list from initialisation.
            if (oStdCallResponse.IsSuccessful)
            {
                // NullValueHandling.Ignore leaves properties at their defaults where the JSON has
                // null.
                InboundShipmentPlan = JsonConvert.DeserializeObject<List<FbaInboundShipmentPlan>>(
                    innerResult.GetStringOrDefault("InboundShipmentPlan_arr", ""),
                    new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }
            else
            {
                FehlerArtikel = JsonConvert.DeserializeObject<List<FbaFehlerArtikel>>(
                    innerResult.GetStringOrDefault("oFehler_arr", ""),
                    new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }

            Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeFBAInboundCreateShipmentPlan.WorkOnResult");
            return true;
        }
    }
}
