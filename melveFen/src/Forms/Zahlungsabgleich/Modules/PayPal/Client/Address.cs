/*
 * Immutable postal address read from PayPal JSON. Newtonsoft.Json builds it through the
 * constructor marked JsonConstructor, matching each snake_case key such as country_code to the
 * parameter with the same JsonProperty name. This is needed because the get-only properties have
 * no setters to fill.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class Address
    {
        /// <inheritdoc />
        [JsonConstructor]
        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public Address(
            [JsonProperty("line1")] string line1,
            [JsonProperty("line2")] string line2,
            [JsonProperty("city")] string city,
            [JsonProperty("country_code")] string countryCode,
            [JsonProperty("postal_code")] string postalCode)
        {
            Line1 = line1;
            Line2 = line2;
            City = city;
            CountryCode = countryCode;
            PostalCode = postalCode;
        }

        /// <summary>
        /// The property attributes repeat the constructor's key names, so serializing writes the
        /// same snake_case keys back.
        /// </summary>
        [JsonProperty("line1")]
        public string Line1 { get; }

        [JsonProperty("line2")]
        public string Line2 { get; }

        [JsonProperty("city")]
        public string City { get; }

        [JsonProperty("country_code")]
        public string CountryCode { get; }

        [JsonProperty("postal_code")]
        public string PostalCode { get; }
    }
}
