/*
 * Conversion rate between a source and a target currency, read from JSON through the constructor.
 * The rate stays a string, so any numeric use has to parse it.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class ExchangeRate
    {
        /// <inheritdoc />
        [JsonConstructor]
        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public ExchangeRate(
            [JsonProperty("source_currency")] string sourceCurrency,
            [JsonProperty("target_currency")] string targetCurrency,
            [JsonProperty("value")] string value)
        {
            SourceCurrency = sourceCurrency;
            TargetCurrency = targetCurrency;
            Value = value;
        }

        [JsonProperty("source_currency")]
        public string SourceCurrency { get; }

        [JsonProperty("target_currency")]
        public string TargetCurrency { get; }

        /// <summary>
        /// Kept as text exactly as received. Nothing parses it here, so a malformed value only
        /// surfaces where a caller converts it.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; }
    }
}
