/*
 * Exceptions for error answers from the PayPal API. They keep PayPal's error code and API message
 * apart from the text shown in Message, which callers may word differently.
 */
using System;
using System.Diagnostics;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    [Serializable]
    [DebuggerDisplay("Code: {Code}, Message: {ApiMessage}")]
    internal class PayPayApiException : Exception
    {
        public PayPayApiException(string code, string apiMessage) : this(code, apiMessage, $"PayPal error {code}: {apiMessage}")
        {

        }

        /// <summary>
        /// Message gets the code, the API message, DebugId and the details on separate lines.
        /// DebugId stays null whenever one of the other constructors is used.
        /// </summary>
        public PayPayApiException(string code, string apiMessage, string debugId, string details) : this(code, apiMessage, $"PayPal error {code}: {apiMessage}{Environment.NewLine}DebugId: {debugId}{Environment.NewLine}{details}")
        {
            DebugId = debugId;
        }

        /// <summary>
        /// Every constructor ends here. userMessage becomes Exception.Message as given, so a
        /// subclass can replace the generated text while Code and ApiMessage still hold the raw
        /// values.
        /// </summary>
        public PayPayApiException(string code, string apiMessage, string userMessage) : base(userMessage)
        {
            Code = code;
            ApiMessage = apiMessage;
        }

        public string Code { get; }

        public string ApiMessage { get; }

        public string DebugId { get; }
    }

    [Serializable]
    internal sealed class PayPayNotAuthorizedApiException : PayPayApiException
    {
        /// <summary>
        /// Message is a fixed German text about missing token permissions with only the code
        /// inserted. apiMessage is kept solely in ApiMessage.
        /// </summary>
        public PayPayNotAuthorizedApiException(string code, string apiMessage) : base(
                code,
                apiMessage,
                $"PayPal Fehler {code}: Das hinterlegte Zugriffstoken verfügt nicht über alle notwendigen Rechte.{Environment.NewLine}Bitte prüfen Sie im PayPal-Dashboard die Rechte für das hinterlegte Token anhand der CYLATRO-Guide.")
        {}
    }
}
