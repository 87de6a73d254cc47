/*
 * Holds the stored settings of one XS2A account and the password wrapper used to log in to it.
 * Json.NET reads stored settings back through the annotated constructor, while new accounts start
 * from the parameterless one. `GetAccountNumber` derives a short identifier from either the card
 * number or the BIC, depending on the account type. `Xs2aCredentials` round-trips through
 * `Serialize` and `Deserialize` with the same compact serializer settings. `Deserialize` also
 * accepts a bare password string in place of JSON.
 */
#nullable enable

using System;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A;

#region XS2A Account Settings

internal sealed class Xs2aAccountSettings
{
    /// <summary>
    /// Json.NET picks this constructor because of the attribute, matching each parameter to the
    /// JSON property named after the corresponding C# property.
    /// </summary>
    [JsonConstructor]
    public Xs2aAccountSettings(
        [JsonProperty(nameof(Xs2aAccountSettings.AccountType))]
        Xs2aKontotyp accountType,
        [JsonProperty(nameof(Xs2aAccountSettings.Currency))]
        string currency,
        [JsonProperty(nameof(Xs2aAccountSettings.CreditCardNumber))]
        string creditCardNumber,
        [JsonProperty(nameof(Xs2aAccountSettings.IBAN))]
        string iban,
        [JsonProperty(nameof(Xs2aAccountSettings.BIC))]
        string bic,
        [JsonProperty(nameof(Xs2aAccountSettings.UserId))]
        string userId,
        [JsonProperty(nameof(Xs2aAccountSettings.AdditionalLoginData))]
        string? additionalLoginData,
        [JsonProperty(nameof(Xs2aAccountSettings.IsSynchronized))]
        bool isSynchronized,
        [JsonProperty(nameof(Xs2aAccountSettings.NeedsInteraction))]
        bool needsInteraction,
        [JsonProperty(nameof(Xs2aAccountSettings.CanHandlePayments))]
        bool canHandlePayments,
        [JsonProperty(nameof(Xs2aAccountSettings.AccountHolder))]
        string accountHolder
    )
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
    /// Used when a new account is created; every property keeps its default, so `Currency` is "EUR"
    /// and the rest are null or false.
    /// </summary>
    public Xs2aAccountSettings()
    {
    }

    [JsonProperty(nameof(AccountType))]
    public Xs2aKontotyp AccountType { get; set; }

    [JsonProperty(nameof(CreditCardNumber))]
    public string? CreditCardNumber { get; set; }

    [JsonProperty(nameof(IBAN))] public string? IBAN { get; set; }

    [JsonProperty(nameof(BIC))] public string? BIC { get; set; }

    [JsonProperty(nameof(AccountHolder))]
    public string? AccountHolder { get; set; }

    [JsonProperty(nameof(UserId))]
    public string? UserId { get; set; }

    /// <summary>
    /// The "EUR" default only takes effect through the parameterless constructor, because the JSON
    /// constructor assigns whatever value it is given.
    /// </summary>
    [JsonProperty(nameof(Currency))]
    public string Currency { get; set; } = "EUR";

    [JsonProperty(nameof(AdditionalLoginData))]
    public string? AdditionalLoginData { get; set; }

    [JsonProperty(nameof(IsSynchronized))]
    public bool IsSynchronized { get; set; }

    [JsonProperty(nameof(NeedsInteraction))]
    public bool NeedsInteraction { get; set; }

    [JsonProperty(nameof(CanHandlePayments))]
    public bool CanHandlePayments { get; set; }

    /// <summary>
    /// A credit card yields the first six characters of its number, and any other type yields the
    /// BIC. A null source gives "undefined". Example: card "4111111111111111" gives "411111". The
    /// range slice needs at least six characters.
    /// </summary>
    public string GetAccountNumber()
    {
        return this.AccountType switch
        {
            Xs2aKontotyp.Kreditkarte => this.CreditCardNumber?[..6] ?? "undefined",
            _ => this.BIC ?? "undefined",
        };
    }

}

#endregion XS2A Account Settings

#region XS2A Credentials

/// <summary>
/// The primary constructor doubles as the JSON constructor through the method-targeted attribute,
/// so the stored "Password" property feeds the parameter.
/// </summary>
[Serializable]
[method: JsonConstructor]
internal sealed class Xs2aCredentials(
    [JsonProperty(nameof(Xs2aCredentials.Password))]
    string password
) : Credentials.CredentialBase
{
    private string _password = password;

    [JsonProperty(nameof(Xs2aCredentials.Password))]
    public string Password
    {
        get => this._password;
        // Goes through the base class's `SetField` instead of plain assignment.
        set => this.SetField(ref this._password, value);
    }

    public string Serialize() => JsonConvert.SerializeObject(this, Modules.Common.CompactedOutputJsonSerializerSettings.Instance);

    /// <summary>
    /// Accepts three forms. Null or "" gives an empty password. Text starting with "{" is parsed as
    /// JSON. Anything else, including JSON that fails to parse, becomes the password itself.
    /// Example: "{abc" does not parse, so it is returned as the password "{abc".
    /// </summary>
    public static Xs2aCredentials Deserialize(string json)
    {
        if (string.IsNullOrEmpty(json))
        {
            return new Xs2aCredentials(string.Empty);
        }

        if (json.StartsWith("{"))
        {
            try
            {
                return JsonConvert.DeserializeObject<Xs2aCredentials>(json, Modules.Common.CompactedOutputJsonSerializerSettings.Instance);
            }
            catch
            {
                // hide - might be password instead of credentials
            }
        }

        // Fallback for plain text and for JSON that could not be read.
        return new Xs2aCredentials(json);
    }
}

#endregion XS2A Credentials
