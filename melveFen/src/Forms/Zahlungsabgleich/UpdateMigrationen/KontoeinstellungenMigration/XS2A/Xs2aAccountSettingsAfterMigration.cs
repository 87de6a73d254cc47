/*
 * Holds an XS2A account's settings in the shape used after migration, read and written by
 * Newtonsoft.Json under fixed JSON key names. It keeps the account fields of the pre-migration
 * shape but has no title, description or nested settings object. Json.NET fills every property
 * through the attributed constructor, while the parameterless one keeps Currency at "EUR" and
 * leaves the rest at null or false.
 */
using System;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.XS2A;

internal sealed class Xs2aAccountSettingsAfterMigration
{
    [JsonProperty("Currency")]
    public string Currency { get; set; } = "EUR";
    
    /// <summary>
    /// Json.NET picks this constructor because of the attribute and matches each parameter to a
    /// JSON key by its JsonProperty name. A key missing from the JSON passes null or false, so an
    /// absent "Currency" ends up null here rather than "EUR".
    /// </summary>
    [JsonConstructor]
    public Xs2aAccountSettingsAfterMigration([JsonProperty("AccountType")] Xs2aKontotypMigration accountType,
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
    /// For building an instance in code; the property initializer keeps Currency at "EUR".
    /// </summary>
    public Xs2aAccountSettingsAfterMigration()
    {
    }

    [JsonProperty("AccountType")]
    public Xs2aKontotypMigration AccountType { get; set; }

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
}
