/*
 * Sends a create-inbound-shipment request for an FBA shipment to Amazon through the inherited call
 * machinery, and keeps the typed answer. The constructor loads the user by key, sets the call URL,
 * JSON response mode and auth, serializes the shipment header request into the upload body and
 * posts the shipment id. Execute then runs the call. Only when both the call and the JSON result
 * processing succeed does WorkOnResult read the "oData" field of Output into Response. Callers
 * must construct the object and then run Execute; until Execute gets that far, Response stays
 * null.
 */
using melveFen.Classes.Amazon;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Domain;
using CYLATRO.Wawi.Contracts.Windows;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Threading;

namespace melveFen.Classes.plattformen.calls.amazon
{
    public class CallAmazonSendeFbaInboundCreateShipment
        : AmazonCall, ICallAmazonSendeFbaInboundCreateShipment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CallAmazonSendeFbaInboundCreateShipment"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public CallAmazonSendeFbaInboundCreateShipment(CallAmazonSendeFbaInboundCreateShipmentContext context)
            : base((ICallDebugSession)null, new PlattformAbgleichOptionen(true, false, false, false, false, false, false, false, false, false, false, null, false))
        {
            this.oUser = new miroDex();
            _ = this.oUser.fillFromDB(context.UserKey.kUser);
            this.URL = AmazonCalls.AmazonCallSetzeFbaInboundCreateShipment;
            this.ResponseMode = JSON;
            // setAuth takes the user loaded just above, so it has to follow fillFromDB.
            this.setAuth(this.oUser);
            // The shipment header request is sent as the JSON upload body, while the shipment id
            // goes separately as a post variable.
            this.GzipFileUpload = JsonConvert.SerializeObject(context.FbaInboundShipmentHeaderRequest);
            this.SetPostVar("ShipmentId", context.ShipmentId);
            this.Callname = "Erstelle FBA Anlieferung (CreateInboundShipment)";
        }

        /// <summary>
        /// Gets the response.
        /// </summary>
        /// <value>
        /// The response.
        /// </value>
        public AmazonCreateInboundShipmentResponse Response { get; private set; }

        /// <inheritdoc />
        public override bool Execute()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonSendeFBAInboundCreateShipment.Execute");
            Trace.WriteLine(string.Concat("führe aus: ", this.Callname));

            // An empty upload body ends the call early with success. A message is shown, no
            // request is sent and Response stays unset.
            if (this.GzipFileUpload.Length == 0)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Nichts zu versenden", false);
                Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeFBAInboundCreateShipment.Execute this.GzipFileUpload.Length == 0");
                return true;
            }

            // The request cannot be cancelled here. If it fails, the error is written to the log
            // with the user key and call name, and false is returned.
            if (this.ExecuteCall(CancellationToken.None))
            {
                if (this.ProcessJsonResult())
                {
                    // The return value of WorkOnResult is ignored here, so success depends only on
                    // the call and on ProcessJsonResult.
                    this.WorkOnResult();
                    Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeFBAInboundCreateShipment.Execute this.ProcessJsonResult()");
                    return true;
                }
                Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeFBAInboundCreateShipment.Execute this.ProcessJsonResult()-else");
                return false;
            }
            dbPf_logbuch.doLog(this.oUser.kUser, this.Callname, "Fehler", this.Error);
            Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeFBAInboundCreateShipment.Execute");
            return false;
        }

        /// <inheritdoc />
        public override bool WorkOnResult()
        {
            // Output has to be a JSON object, or parsing throws.
            var result = JObject.Parse(this.Output);
            // A result without oData still counts as success, but Response stays null, so callers
            // must check it.
            if (!result.TryGetValue("oData", out var oDataObject))
            {
                return true;
            }

            var oDataString = oDataObject.ToString();
            if (string.IsNullOrEmpty(oDataString))
            {
                return true;
            }

            // oData is turned back into JSON text and then deserialized into the typed response.
            this.Response = JsonConvert.DeserializeObject<AmazonCreateInboundShipmentResponse>(oDataString);

            Trace.WriteLine("AmazonDebug: Start/Finished CallAmazonSendeFBAInboundCreateShipment.Execute");

            return true;
        }
    }
}
