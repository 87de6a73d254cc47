/*
 * An immutable snapshot of a statement's own account, stored inside SwiftTransaction. Because the
 * properties have no setters, JsonConstructor lets Newtonsoft.Json rebuild it through the
 * constructor. The JsonProperty names on the parameters link them to the stored keys.
 */
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal sealed class SwiftAccount
{
    [JsonConstructor]
    public SwiftAccount(
        [JsonProperty("AccountNumber")] string accountNumber,
        [JsonProperty("IBAN")] string iban,
        [JsonProperty("BIC")] string bic,
        [JsonProperty("BankCode")] string bankCode,
        [JsonProperty("Currency")] string currency)
    {
        AccountNumber = accountNumber;
        IBAN = iban;
        BIC = bic;
        BankCode = bankCode;
        Currency = currency;
    }

    [JsonProperty("IBAN")]
    public string IBAN { get; }

    [JsonProperty("BIC")]
    public string BIC { get; }

    [JsonProperty("BankCode")]
    public string BankCode { get; }

    [JsonProperty("Currency")]
    public string Currency { get; }

    [JsonProperty("AccountNumber")]
    public string AccountNumber { get; }
}
