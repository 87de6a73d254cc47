/*
 * Reads the stored settings of an XS2A module as they were before migration, accepting either of
 * two stored layouts. Deserialize returns a default instance for null or empty text. For the older
 * layout it splits the text on a separator into a bank contact JSON and an account settings JSON.
 * Any other text is read as this type's own JSON. The nested Xs2aBankkontakt class models the
 * older layout's first part, and a private constructor copies its differently named fields onto
 * this type. Kontoeinstellungen has no setter and is set only by the initializer or the
 * constructors.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.XS2A;

internal sealed class Xs2aAccountSettingsBeforeMigration
{
    /// <summary>
    /// Marks the older layout: bank contact JSON comes before this text and account settings JSON
    /// comes after it.
    /// </summary>
    private const string OldSettingsSeparator = "[#CYLATRO#]";

    /// <summary>
    /// Used by Json.NET for the newer layout. A null or missing "Settings" value is replaced by a
    /// fresh object, so Kontoeinstellungen is not null on this path. Other missing keys pass null
    /// or false, which overrides the "Neues XS2A-Konto", empty description and "EUR" initializers.
    /// </summary>
    [JsonConstructor]
    public Xs2aAccountSettingsBeforeMigration([JsonProperty("Settings")] ZahlungsabgleichKontoEinstellungenMigration kontoeinstellungen,
                                              [JsonProperty("Title")] string title,
                                              [JsonProperty("Description")] string description,
                                              [JsonProperty("AccountType")] Xs2aKontotypMigration accountType,
                                              [JsonProperty("Currency")] string currency,
                                              [JsonProperty("CreditCardNumber")] string creditCardNumber,
                                              [JsonProperty("IBAN")] string iban,
                                              [JsonProperty("BIC")] string bic,
                                              [JsonProperty("UserId")] string userId,
                                              [JsonProperty("AdditionalLoginData")] string additionalLoginData,
                                              [JsonProperty("IsSynchronized")] bool isSynchronized,
                                              [JsonProperty("NeedsInteraction")] bool needsInteraction,
                                              [JsonProperty("CanHandlePayments")] bool canHandlePayments,
                                              [JsonProperty("AccountHolder")] string accountHolder)
    {
        this.Kontoeinstellungen = kontoeinstellungen ?? new ZahlungsabgleichKontoEinstellungenMigration();
        this.Title = title;
        this.Description = description;
        this.AccountType = accountType;
        this.Currency = currency;
        this.CreditCardNumber = creditCardNumber;
        this.IBAN = iban;
        this.BIC = bic;
        this.UserId = userId;
        this.AdditionalLoginData = additionalLoginData;
        this.IsSynchronized = isSynchronized;
        this.NeedsInteraction = needsInteraction;
        this.CanHandlePayments = canHandlePayments;
        this.AccountHolder = accountHolder;
    }

    /// <summary>
    /// Keeps every initializer: title "Neues XS2A-Konto", empty description, "EUR" and an empty
    /// settings object. Deserialize returns this for null or empty input.
    /// </summary>
    public Xs2aAccountSettingsBeforeMigration()
    {
    }

    /// <summary>
    /// Maps the older layout's field names, for example Bezeichnung to Title and AccountIban to
    /// IBAN. AccountHolder, IsSynchronized, NeedsInteraction and CanHandlePayments have no source
    /// field in Xs2aBankkontakt, so they stay null or false. kontoSettings is stored as given,
    /// without the null fallback of the JSON constructor.
    /// </summary>
    private Xs2aAccountSettingsBeforeMigration(Xs2aBankkontakt bankkontakt, ZahlungsabgleichKontoEinstellungenMigration kontoSettings)
    {
        this.Title = bankkontakt.Bezeichnung;
        this.Description = bankkontakt.Beschreibung;
        this.AccountType = bankkontakt.AccountType;
        this.Currency = bankkontakt.AccountCurrency;
        this.CreditCardNumber = bankkontakt.AccountCreditCardNumber;
        this.IBAN = bankkontakt.AccountIban;
        this.BIC = bankkontakt.AccountBic;
        this.UserId = bankkontakt.UserId;
        this.AdditionalLoginData = bankkontakt.AdditionalLoginDataJson;

        this.Kontoeinstellungen = kontoSettings;
    }

    /// <summary>
    /// Getter-only, so Json.NET fills it only through the constructor's "Settings" parameter.
    /// </summary>
    [JsonProperty("Settings")]
    public ZahlungsabgleichKontoEinstellungenMigration Kontoeinstellungen { get; } = new ();

    [JsonProperty("Title")]
    public string Title { get; set; } = "Neues XS2A-Konto";

    [JsonProperty("Description")]
    public string Description { get; set; } = string.Empty;

    [JsonProperty("AccountType")]
    public Xs2aKontotypMigration AccountType { get; set; }

    [JsonProperty("Currency")]
    public string Currency { get; set; } = "EUR";

    [JsonProperty("CreditCardNumber")]
    public string CreditCardNumber { get; set; }

    [JsonProperty("IBAN")]
    public string IBAN { get; set; }

    [JsonProperty("BIC")]
    public string BIC { get; set; }
    
    [JsonProperty("AccountHolder")]
    public string AccountHolder { get; set; }

    [JsonProperty("UserId")]
    public string UserId { get; set; }

    [JsonProperty("AdditionalLoginData")]
    public string AdditionalLoginData { get; set; }

    [JsonProperty("IsSynchronized")]
    public bool IsSynchronized { get; set; }

    [JsonProperty("NeedsInteraction")]
    public bool NeedsInteraction { get; set; }

    [JsonProperty("CanHandlePayments")]
    public bool CanHandlePayments { get; set; }

    /// <summary>
    /// Picks the layout from the text itself. For "{contact}&lt;separator&gt;{settings}", the split
    /// yields two parts: index 0 becomes the bank contact and index 1 the settings.
    /// </summary>
    public static Xs2aAccountSettingsBeforeMigration Deserialize(string serializedSettings)
    {
        if (string.IsNullOrEmpty(serializedSettings))
        {
            return new Xs2aAccountSettingsBeforeMigration();
        }

        if (serializedSettings.Contains(OldSettingsSeparator))
        {
            // StringSplitOptions.None keeps empty parts, so a separator at the very end still
            // gives two elements. Any parts after a second separator are ignored.
            var splittedSettings = serializedSettings.Split([OldSettingsSeparator], StringSplitOptions.None);
            var bankkontakt = JsonConvert.DeserializeObject<Xs2aBankkontakt>(splittedSettings[0]);
            var settings = JsonConvert.DeserializeObject<ZahlungsabgleichKontoEinstellungenMigration>(splittedSettings[1]);
            return new Xs2aAccountSettingsBeforeMigration(bankkontakt, settings);
        }

        // No separator present, so the whole text is read as the newer layout through the
        // attributed constructor.
        return JsonConvert.DeserializeObject<Xs2aAccountSettingsBeforeMigration>(serializedSettings);
    }

    /// <summary>
    /// The older layout's first part, with its own key names. Because it is built through a
    /// parameterless constructor, a missing key keeps the initializers "Neues XS2A-Profil" and
    /// "EUR".
    /// </summary>
    [Serializable]
    internal class Xs2aBankkontakt
    {
        [JsonProperty("Beschreibung")]
        public string Beschreibung { get; set; }

        [JsonProperty("Bezeichnung")]
        public string Bezeichnung { get; set; } = "Neues XS2A-Profil";

        [JsonProperty("AccountType")]
        public Xs2aKontotypMigration AccountType { get; set; }

        [JsonProperty("AccountCreditCardNumber")]
        public string AccountCreditCardNumber { get; set; }

        [JsonProperty("AccountIban")]
        public string AccountIban { get; set; }

        [JsonProperty("AccountBic")]
        public string AccountBic { get; set; }

        [JsonProperty("AccountCurrency")]
        public string AccountCurrency { get; set; } = "EUR";

        [JsonProperty("UserId")]
        public string UserId { get; set; }

        [JsonProperty("AdditionalLoginDataJson")]
        public string AdditionalLoginDataJson { get; set; }
    }
}
