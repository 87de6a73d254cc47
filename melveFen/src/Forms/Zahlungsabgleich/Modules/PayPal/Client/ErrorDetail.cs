using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    /// <summary>
    /// Represents an error that can be returned as part of the response to a Payments API operation.
    /// </summary>
    [Serializable]
    public sealed class ErrorDetail
    {
        /// <inheritdoc />
        [JsonConstructor]
        public ErrorDetail([JsonProperty("field")] string @field,
            [JsonProperty("value")] string value,
            [JsonProperty("location")] string location,
            [JsonProperty("issue")] string issue)
        {
            // Error details arrive from the API; any field may be null when omitted in the reply.
            Field = @field;
            Value = value;
            Location = location;
            Issue = issue;
        }

        /// <summary>
        /// Gets the field that caused a validation error, as a JSON pointer [RFC6901]. If the issue occurred in
        /// a query param, includes the query param name instead of JSON pointer value. Value are always populated
        /// in the sandbox environment. In the live environment, fields might be omitted for PCI or PII requests.
        /// </summary>
        [JsonProperty("field")]
        public string Field { get; }

        /// <summary>
        /// Gets the value of the field that caused a validation error.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; }

        /// <summary>
        /// Gets the location of the field that caused a validation error. Returns a value of body, path, or query.
        /// </summary>
        [JsonProperty("location")]
        public string Location { get; }

        /// <summary>
        /// Gets the error number, which uniquely identifies the validation error. Dependent on error code
        /// - human-readable identifier that uniquely identifies the error.
        /// </summary>
        [JsonProperty("issue")]
        public string Issue { get; }
    }
}
