/*
 * Holds EBICS module settings in their post-migration JSON shape. The contact and the accounts are
 * stored in JSON as XML strings through ContactXml and AccountsXml, while the object graph lives
 * in the ignored Contact and Accounts properties. On deserialization the JSON constructor first
 * runs the private constructor for defaults, then assigns the XML strings to the private setters,
 * which rebuild the objects. BookingStatus folds the two private fetch flags into one enum value.
 */
using Newtonsoft.Json;
using Galvira.EBICS;
using System;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.EBICS;

internal sealed class EbicsAccountSettingsAfterMigration
{
    /// <summary>
    /// The constructor parameters are bound by JSON key. A missing FetchBookedTransactions key is
    /// populated with true from its DefaultValue, so older JSON without that key keeps fetching
    /// booked transactions.
    /// </summary>
    [JsonConstructor]
    public EbicsAccountSettingsAfterMigration(
        [JsonProperty("Contact")] string? contact,
        [JsonProperty("Accounts")] string[]? accounts,
        [JsonProperty("FetchNonBookedTransactions")] bool fetchNonBookedTransactions,
        [JsonProperty("UseBatchBookings")] bool useBatchBookings,
        [JsonProperty("UseDebug")] bool useDebug,
        [JsonProperty("FetchMethod")] int? fetchMethod,
        [JsonProperty("FetchBookedTransactions", DefaultValueHandling = DefaultValueHandling.Populate)]
        [System.ComponentModel.DefaultValue(true)]
        bool fetchBookedTransactions)
        : this(new EbicsContact(), [])
    {
        // Goes through the private setter, which replaces the empty contact from the chained
        // constructor with one parsed from this XML.
        ContactXml = contact;
        AccountsXml = accounts;

        FetchNonBookedTransactions = fetchNonBookedTransactions;
        FetchBookedTransactions    = fetchBookedTransactions;
        UseBatchBookings           = useBatchBookings;
        UseDebug                   = useDebug;

        // A missing FetchMethod, or an integer that is not a defined EbicsFetchMethodMigration
        // member, falls back to Sepa.
        if (fetchMethod != null && System.Enum.IsDefined(typeof(EbicsFetchMethodMigration), fetchMethod.Value))
        {
            FetchMethod = (EbicsFetchMethodMigration)fetchMethod.Value;
            return;
        }

        FetchMethod = EbicsFetchMethodMigration.Sepa;
    }

    public EbicsAccountSettingsAfterMigration(EbicsContact contact)
        : this(contact, [])
    {
    }

    /// <summary>
    /// Sets defaults: only booked transactions, no batch bookings, Sepa. UseDebug is left at false.
    /// </summary>
    private EbicsAccountSettingsAfterMigration(EbicsContact contact, EbicsAccountInfo[] accounts)
    {
        Contact           = contact;
        Accounts          = accounts;
        FetchNonBookedTransactions = false;
        FetchBookedTransactions    = true;
        UseBatchBookings           = false;
        FetchMethod               = EbicsFetchMethodMigration.Sepa;
    }

    [JsonProperty("UseBatchBookings")]
    public bool UseBatchBookings { get; set; }

    [JsonProperty("UseDebug")]
    public bool UseDebug { get; set; }

    [JsonProperty("FetchMethod")]
    public EbicsFetchMethodMigration FetchMethod { get; set; }

    [JsonIgnore]
    public EbicsContact Contact { get; set; }

    [JsonIgnore]
    public EbicsAccountInfo[] Accounts { get; set; }

    [JsonIgnore]
    public SepaTransactionBookingStatusMigration BookingStatus
    {
        // The non-booked flag is checked first, so when both flags are false the result is
        // OnlyBookedTransactions, not an empty selection.
        get
        {
            if (!FetchNonBookedTransactions)
            {
                return SepaTransactionBookingStatusMigration.OnlyBookedTransactions;
            }

            if (!FetchBookedTransactions)
            {
                return SepaTransactionBookingStatusMigration.OnlyNonBookedTransactions;
            }

            return SepaTransactionBookingStatusMigration.AllTransactions;
        }

        set
        {
            switch (value)
            {
                case SepaTransactionBookingStatusMigration.OnlyBookedTransactions:
                    FetchBookedTransactions    = true;
                    FetchNonBookedTransactions = false;
                    break;
                case SepaTransactionBookingStatusMigration.OnlyNonBookedTransactions:
                    FetchBookedTransactions    = false;
                    FetchNonBookedTransactions = true;
                    break;
                case SepaTransactionBookingStatusMigration.AllTransactions:
                    FetchBookedTransactions    = true;
                    FetchNonBookedTransactions = true;
                    break;
                // Any value outside the three defined members throws, so the flags can't end up
                // both false through this setter.
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    [JsonProperty("Contact")]
    public string? ContactXml
    {
        // Returns null when Contact is null.
        get => Contact?.SaveXmlMigration(EbicsVersion.Auto25);
        private set
        {
            // A fresh contact is created before the null check, so a null or empty value leaves an
            // empty contact rather than null.
            Contact = new EbicsContact();

            if (!string.IsNullOrEmpty(value))
            {
                Contact.LoadXmlMigration(value, EbicsVersion.Auto25);
            }
        }
    }

    [JsonProperty("Accounts")]
    public string[] AccountsXml
    {
        // Each entry is the account's root-element XML, or null when SaveXmlMigration yields null
        // for that account.
        get => Accounts.Select(account => account.SaveXmlMigration(EbicsVersion.Auto25)).ToArray();
        private set
        {
            // Null or empty JSON arrays give an empty Accounts array. Each string is loaded into
            // its own new EbicsAccountInfo.
            if (value is { } && value.Any())
            {
                Accounts = value.Select(s =>
                {
                    var account = new EbicsAccountInfo();
                    account.LoadXmlMigration(s, EbicsVersion.Auto25);
                    return account;
                }).ToArray();
            }
            else
            {
                Accounts = [];
            }
        }
    }

    /// <summary>
    /// Private, yet still written to and read from JSON because of the JsonProperty attribute.
    /// Outside code reads and changes it through BookingStatus.
    /// </summary>
    [JsonProperty("FetchNonBookedTransactions")]
    private bool FetchNonBookedTransactions { get; set; }

    [JsonProperty(nameof(FetchBookedTransactions), DefaultValueHandling = DefaultValueHandling.Populate)]
    [System.ComponentModel.DefaultValue(true)]
    private bool FetchBookedTransactions { get; set; }
}
