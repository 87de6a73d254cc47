/*
 * Holds FinTS module settings in their post-migration JSON shape. The contact is stored in JSON as
 * an XML string: ContactXml produces it on write, and the JSON constructor reads it back through
 * the "Contact" parameter. The other constructor takes a ready contact and sets defaults.
 */
using Newtonsoft.Json;
using Galvira.FinTS;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.FinTS;

internal sealed class FinTsAccountSettingsAfterMigration
{
    [JsonConstructor]
    public FinTsAccountSettingsAfterMigration(
        [JsonProperty("Contact")] string contact,
        [JsonProperty("FetchNonBookedTransactions")] bool fetchNonBookedTransactions,
        [JsonProperty("UseBatchBookings")] bool useBatchBookings,
        [JsonProperty("UseDebug")] bool useDebug,
        [JsonProperty("UseScripting")] bool useScripting,
        [JsonProperty("FetchMethod")] int? fetchMethod)
        : this(new FinContact())
    {
        // A null or empty string leaves the new, empty contact in place.
        if (!string.IsNullOrEmpty(contact))
        {
            Contact.LoadXml(contact);
        }

        FetchNonBookedTransactions = fetchNonBookedTransactions;
        UseBatchBookings = useBatchBookings;
        UseDebug         = useDebug;
        UseScripting     = useScripting;

        // A missing FetchMethod, or an integer that is not a defined FinTsFetchMethodMigration
        // member, falls back to Sepa.
        if (fetchMethod != null && System.Enum.IsDefined(typeof(FinTsFetchMethodMigration), fetchMethod.Value))
        {
            FetchMethod = (FinTsFetchMethodMigration)fetchMethod.Value;
            return;
        }

        FetchMethod = FinTsFetchMethodMigration.Sepa;
    }

    /// <summary>
    /// UseDebug and UseScripting keep their default of false.
    /// </summary>
    public FinTsAccountSettingsAfterMigration(FinContact finContact)
    {
        Contact                   = finContact;
        FetchNonBookedTransactions = false;
        UseBatchBookings           = false;
        FetchMethod               = FinTsFetchMethodMigration.Sepa;
    }

    [JsonProperty("FetchMethod")]
    public FinTsFetchMethodMigration FetchMethod { get; set; }

    [JsonProperty("FetchNonBookedTransactions")]
    public bool FetchNonBookedTransactions { get; set; }

    [JsonProperty("UseBatchBookings")]
    public bool UseBatchBookings { get; set; }

    [JsonProperty("UseDebug")]
    public bool UseDebug { get; set; }

    [JsonProperty("UseScripting")]
    public bool UseScripting { get; set; }

    [JsonIgnore]
    public FinContact Contact { get; set; }

    [JsonProperty("Contact")]
    public string ContactXml => Contact?.SaveXml();
}
