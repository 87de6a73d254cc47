using System.Diagnostics;
using melveFen.Classes.Amazon;
using melveFen.Classes.plattformen.calls.DebugSession;
using Newtonsoft.Json.Linq;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen.calls.amazon
{
    /// <summary>
    /// Fetches the customisation of a customised position of an Amazon order (<see cref="AmazonCalls.AmazonCallGetCustomData"/>):
    /// the buyer's data, the customisation page and the address of its archive. No file names the reply's fields: read as
    /// "customData", "pageUrl" and "archiveUrl" (chosen).
    /// </summary>
    public class CallAmazonHolCustomData : AmazonCall
    {
        public CallAmazonHolCustomData(miroDex oUser, string cOrderId, string cOrderItemId, string cBereich, ICallDebugSession callDebugSession,
            IPlattformAbgleichOptionen plattformAbgleichOptionen)
            : base(callDebugSession, plattformAbgleichOptionen)
        {
            this.oUser = oUser;
            Bereich = cBereich;

            URL = AmazonCalls.AmazonCallGetCustomData;
            ResponseMode = JSON;

            setAuth(oUser);
            SetPostVar("cOrderId", cOrderId);
            SetPostVar("cOrderItemId", cOrderItemId);

            Callname = "Hole Amazon Custom Daten";
            GenericResponseErrorMessage = "Fehler beim Abholen der Amazon Custom Daten: {0}";
            GenericJsonReadErrorMessage = "Exception beim Read von JSON bei Amazon Custom Daten: {0}";
        }

        /// <summary>The part of the program the call is made from (its log entries name it).</summary>
        public string Bereich { get; }

        /// <summary>The buyer's customisation (JSON), empty without one.</summary>
        public string CustomData { get; private set; }

        /// <summary>The customisation page at Amazon.</summary>
        public string PageUrl { get; private set; }

        /// <summary>The address of the customisation's archive at Amazon.</summary>
        public string ArchiveUrl { get; private set; }

        public override bool Execute()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonHolCustomData.Execute");
            if (!ExecuteCall() || !ProcessJsonResult())
            {
                dbPf_logbuch.doLog(oUser.kUser, Bereich, Callname, Error);
                return false;
            }

            return WorkOnResult();
        }

        public override bool WorkOnResult()
        {
            JToken customData = oResultJSONObject["customData"];
            CustomData = customData == null || customData.Type == JTokenType.Null ? string.Empty
                : customData.Type == JTokenType.String ? (string)customData : customData.ToString(Newtonsoft.Json.Formatting.None);
            PageUrl = (string)oResultJSONObject["pageUrl"] ?? string.Empty;
            ArchiveUrl = (string)oResultJSONObject["archiveUrl"] ?? string.Empty;
            return true;
        }
    }
}
