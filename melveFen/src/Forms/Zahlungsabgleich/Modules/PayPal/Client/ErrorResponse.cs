/*
 * Error reply holding an error code and a description. Newtonsoft.Json deserializes it through its
 * constructor, and the debugger display shows both values.
 */
using System;
using System.Diagnostics;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    /// <summary>
    /// Both properties are read-only once the constructor has set them.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Error: {Error}, Description: {ErrorDescription}")]
    public sealed class ErrorResponse
    {
        /// <inheritdoc />
        [JsonConstructor]
        public ErrorResponse([JsonProperty("error")] string error, [JsonProperty("error_description")] string errorDescription)
        {
            Error = error;
            ErrorDescription = errorDescription;
        }

        [JsonProperty("error")]
        public string Error { get; }

        [JsonProperty("error_description")]
        public string ErrorDescription { get; }
    }
}
