/*
 * Reads FinTS module settings from their pre-migration stored form, which can be one of three
 * shapes. Deserialize maps an empty string to defaults with no per-account settings. It splits a
 * legacy string at a separator into contact XML and JSON of deprecated per-account settings.
 * Anything else is read as JSON through the JSON constructor. The private constructor derives
 * defaults from the per-account settings, and the JSON constructor then overrides them with stored
 * values.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Galvira.FinTS;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.FinTS;

internal sealed class FinTsAccountSettingsBeforeMigration
{
    [JsonConstructor]
    public FinTsAccountSettingsBeforeMigration(
        [JsonProperty("Settings")] IDictionary<string, ZahlungsabgleichKontoEinstellungenMigration> settings,
        [JsonProperty("Contact")] string contact,
        [JsonProperty("FetchNonBookedTransactions")] bool fetchNonBookedTransactions,
        [JsonProperty("UseBatchBookings")] bool useBatchBookings,
        [JsonProperty("UseDebug")] bool useDebug,
        [JsonProperty("UseScripting")] bool useScripting,
        [JsonProperty("FetchMethod")] int? fetchMethod)
        : this(new FinContact(), settings)
    {
        if (!string.IsNullOrEmpty(contact))
        {
            Contact.LoadXml(contact);
        }

        FetchNonBookedTransactions = fetchNonBookedTransactions;
        UseBatchBookings = useBatchBookings;
        UseDebug         = useDebug;
        UseScripting     = useScripting;

        // Unlike the post-migration class, a missing or undefined FetchMethod here falls back to
        // Swift.
        if (fetchMethod != null && System.Enum.IsDefined(typeof(FinTsFetchMethodMigration), fetchMethod.Value))
        {
            FetchMethod = (FinTsFetchMethodMigration)fetchMethod.Value;
            return;
        }

        FetchMethod = FinTsFetchMethodMigration.Swift;
    }

    private FinTsAccountSettingsBeforeMigration(
        FinContact finContact,
        IDictionary<string, ZahlungsabgleichKontoEinstellungenMigration> einstellungen)
    {
        Contact        = finContact;
        Kontoeinstellungen = einstellungen;

        // If any per-account settings exist, the fetch method is Swift, and non-booked
        // transactions are fetched as soon as one account had the deprecated flag set. For
        // example, three accounts with one flagged give true. With no settings the method is Sepa.
        // Batch bookings are on in both cases.
        if (Kontoeinstellungen.Any())
        {
            FetchNonBookedTransactions = Kontoeinstellungen.Any(kvp => kvp.Value.VorgemerkteUmsatzeAbholenDeprecated);
            UseBatchBookings           = true;
            FetchMethod               = FinTsFetchMethodMigration.Swift;
        }
        else
        {
            FetchNonBookedTransactions = false;
            UseBatchBookings           = true;
            FetchMethod               = FinTsFetchMethodMigration.Sepa;
        }
    }

    [JsonProperty("Settings")]
    public IDictionary<string, ZahlungsabgleichKontoEinstellungenMigration> Kontoeinstellungen { get; }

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

    private const string OldSettingsSeparator = "[#CYLATRO#]";

    public static FinTsAccountSettingsBeforeMigration Deserialize(string serializedSettings)
    {
        // A null or empty string produces defaults with an empty settings dictionary, so the
        // private constructor picks Sepa.
        if (string.IsNullOrEmpty(serializedSettings))
        {
            return new FinTsAccountSettingsBeforeMigration(
                new FinContact(),
                new Dictionary<string, ZahlungsabgleichKontoEinstellungenMigration>());
        }

        // Legacy format: contact XML, the separator, then JSON of the deprecated settings
        // container. Parts after the second are ignored.
        if (serializedSettings.Contains(OldSettingsSeparator))
        {
            var parts = serializedSettings.Split(new[] { OldSettingsSeparator }, System.StringSplitOptions.None);

            var contact = new FinContact();
            contact.LoadXml(parts[0]);

            var kontoeinstellungen = Newtonsoft.Json.JsonConvert.DeserializeObject<ZahlungsabgleichBankkontaktEinstellungenDeprecatedMigration>(parts[1]);
            // Goes through the private constructor, so the legacy path uses the derived defaults
            // and not stored flag values.
            return new FinTsAccountSettingsBeforeMigration(contact, kontoeinstellungen.Kontoeinstellungen);
        }

        return Newtonsoft.Json.JsonConvert.DeserializeObject<FinTsAccountSettingsBeforeMigration>(serializedSettings);
    }
}
