/*
 * Wraps one typed eBay call. Execute runs it, writes the serialized response to the trace output,
 * then logs each info, warning and error notification under the eBay user's cName with the
 * matching log level. An EbayClientException is logged error by error and turned into a null
 * result, so callers must check for null. Other exceptions are not caught and reach the caller.
 */
using CYLATRO.Wawi.Abgleich.Ebay.Calls;
using CYLATRO.Wawi.Abgleich.Ebay.Exceptions;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;
using Newtonsoft.Json;
using System.Diagnostics;

namespace melveFen.Classes.plattformen.calls.ebay
{
    public class ApiCallExecutor<TResponse> where TResponse : EbayResponse
    {
        private ILogManager LogManager { get; }

        private EbayCall<TResponse> EbayCall { get; }

        public ApiCallExecutor(EbayCall<TResponse> ebayCall, ILogManager logManager)
        {
            LogManager = logManager;
            EbayCall = ebayCall;
        }

        public TResponse Execute()
        {
            try
            {
                var response = EbayCall.Execute();
                LogResponseForDebug(response);

                // Without a notifications block there is nothing to log, so the response is
                // returned unchanged.
                if (response.Notifications is null)
                {
                    return response;
                }
                else
                {
                    // Entries are logged in a fixed order: all info, then all warnings, then all
                    // errors.
                    foreach (var info in response.Notifications.Info)
                    {
                        LogManager.WriteLog(EbayCall.EbayUser.cName, info.Message, LogEntry.Type.Info);
                    }
                    foreach (var warning in response.Notifications.Warning)
                    {
                        LogManager.WriteLog(EbayCall.EbayUser.cName, warning.Message, LogEntry.Type.Warning);
                    }
                    foreach (var error in response.Notifications.Error)
                    {
                        LogManager.WriteLog(EbayCall.EbayUser.cName, error.Message, LogEntry.Type.Error);
                    }
                }

                return response;
            }
            catch (EbayClientException ecex)
            {
                // Each client-side error is logged at error level under the same user name as
                // notifications.
                foreach (var error in ecex.Errors)
                {
                    LogManager.WriteLog(EbayCall.EbayUser.cName, error.Message, LogEntry.Type.Error);
                }

                // Null marks a client-side failure whose errors have already been logged.
                return null;
            }
        }

        private void LogResponseForDebug(TResponse response)
        {
            // The whole response is serialized to JSON, so any Trace listener sees every field.
            Trace.WriteLine(JsonConvert.SerializeObject(response));
        }
    }
}
