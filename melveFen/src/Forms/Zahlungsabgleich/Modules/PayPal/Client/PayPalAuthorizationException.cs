/*
 * Authorization failure from the PayPal API that keeps the API code and message. The two-argument
 * constructor builds a German user message from both; the three-argument one takes the user
 * message as given.
 */
using System;
using System.Diagnostics;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    [Serializable]
    [DebuggerDisplay("Code: {Code}, Message: {ApiMessage}")]
    internal sealed class PayPalAuthorizationException : PayPayApiException
    {
        public PayPalAuthorizationException(string code, string apiMessage)
            : base(code, apiMessage, $"PayPal-Authorisierungsfehler {code}: {apiMessage}")
        {
        }

        public PayPalAuthorizationException(string code, string apiMessage, string userMessage)
            : base(code, apiMessage, userMessage)
        {
        }
    }
}
