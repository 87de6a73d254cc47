/*
 * Name parts of a payer from JSON: a given name, a surname and an alternate full name, each a
 * string set once by the constructor. Keys absent from the JSON arrive as null, so any of them may
 * be null.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class PayerName
    {
        /// <inheritdoc />
        [JsonConstructor]
        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public PayerName(
            [JsonProperty("given_name")]
            string givenName,
            [JsonProperty("surname")]
            string surname,
            [JsonProperty("alternate_full_name")]
            string alternateFullName)
        {
            GivenName = givenName;
            Surname = surname;
            AlternateFullName = alternateFullName;
        }

        [JsonProperty("given_name")]
        public string GivenName { get; }

        [JsonProperty("surname")]
        public string Surname { get; }

        [JsonProperty("alternate_full_name")]
        public string AlternateFullName { get; }
    }
}
