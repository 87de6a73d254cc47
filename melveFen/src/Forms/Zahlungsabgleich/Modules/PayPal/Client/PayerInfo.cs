/*
 * Immutable payer record from PayPal JSON. It holds an account id, an email address, address and
 * payer status strings, a country code and a nested PayerName. The JsonConstructor constructor
 * sets all of them once, using the snake_case keys named in the JsonProperty attributes.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class PayerInfo
    {
        /// <inheritdoc />
        [JsonConstructor]
        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public PayerInfo(
            [JsonProperty("account_id")] 
            string accountId,
            [JsonProperty("email_address")] 
            string emailAddress,
            [JsonProperty("address_status")] 
            string addressStatus,
            [JsonProperty("payer_status")] 
            string payerStatus,
            [JsonProperty("payer_name")] 
            PayerName payerName,
            [JsonProperty("country_code")] 
            string countryCode)
        {
            AccountId = accountId;
            EmailAddress = emailAddress;
            AddressStatus = addressStatus;
            PayerStatus = payerStatus;
            PayerName = payerName;
            CountryCode = countryCode;
        }

        [JsonProperty("account_id")]
        public string AccountId { get; }

        [JsonProperty("email_address")]
        public string EmailAddress { get; }

        /// <summary>
        /// Status values stay raw strings; no set of allowed values is enforced here.
        /// </summary>
        [JsonProperty("address_status")]
        public string AddressStatus { get; }

        [JsonProperty("payer_status")]
        public string PayerStatus { get; }

        /// <summary>
        /// Deserialized into PayerName by the same constructor-based mapping. A missing payer_name
        /// key reaches the constructor as null.
        /// </summary>
        [JsonProperty("payer_name")]
        public PayerName PayerName { get; }

        [JsonProperty("country_code")]
        public string CountryCode { get; }
    }
}
