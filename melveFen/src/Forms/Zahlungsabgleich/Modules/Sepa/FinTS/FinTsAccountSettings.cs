/*
 * Account settings that are stored as JSON, with the contact object saved as an XML string. The
 * ContactXml getter writes the contact out, and the JSON constructor rebuilds it with LoadXml on
 * top of a fresh contact.
 */
using Newtonsoft.Json;
using Galvira.FinTS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS
{
    internal sealed class FinTsAccountSettings
    {
        /// <summary>
        /// Used for deserialization. An empty or missing contact string leaves the fresh contact
        /// unchanged, and a missing or undefined fetch method falls back to Sepa; for example, a
        /// stored 99 that is not an enum value becomes Sepa.
        /// </summary>
        [JsonConstructor]
        public FinTsAccountSettings([JsonProperty("Contact")] string contact, [JsonProperty("FetchNonBookedTransactions")] bool fetchNonBookedTransactions, [JsonProperty("UseBatchBookings")] bool useBatchBookings, [JsonProperty("UseDebug")] bool useDebug, [JsonProperty("UseScripting")] bool useScripting, [JsonProperty("FetchMethod")] int? fetchMethod)
            : this(new FinContact())
        {
            if (!string.IsNullOrEmpty(contact))
            {
                Contact.LoadXml(contact);
            }

            FetchNonBookedTransactions = fetchNonBookedTransactions;
            UseBatchBookings = useBatchBookings;
            UseDebug = useDebug;
            UseScripting = useScripting;

            if (fetchMethod != null && System.Enum.IsDefined(typeof(FinTsFetchMethod), fetchMethod.Value))
            {
                FetchMethod = (FinTsFetchMethod) fetchMethod.Value;
            }
            else
            {
                FetchMethod = FinTsFetchMethod.Sepa;
            }
        }

        /// <summary>
        /// UseDebug and UseScripting are not set here and keep their default false.
        /// </summary>
        public FinTsAccountSettings(FinContact finContact)
        {
            Contact = finContact;
            FetchNonBookedTransactions = false;
            UseBatchBookings = false;
            FetchMethod = FinTsFetchMethod.Sepa;
        }

        public FinTsAccountSettings()
            : this(new FinContact())
        {
        }

        [JsonProperty("FetchMethod")]
        public FinTsFetchMethod FetchMethod { get; set; }

        [JsonProperty("FetchNonBookedTransactions")]
        public bool FetchNonBookedTransactions { get; set; }

        [JsonProperty("UseBatchBookings")]
        public bool UseBatchBookings { get; set; }

        [JsonProperty("UseDebug")]
        public bool UseDebug { get; set; }

        [JsonProperty("UseScripting")]
        public bool UseScripting { get; set; }
        /// <summary>
        /// Not serialized directly; the contact reaches the JSON only through ContactXml.
        /// </summary>
        [JsonIgnore]
        public FinContact Contact { get; set; }

        /// <summary>
        /// Read-only property, so deserialization restores the contact only through the
        /// constructor's "Contact" parameter. It is null when Contact is null.
        /// </summary>
        [JsonProperty("Contact")]
        public string ContactXml
        {
            get => Contact?.SaveXml();
        }
    }
}
