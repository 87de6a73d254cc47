/*
 * Builds the JSON object that describes one account: a card account keyed by card number, or an
 * account keyed by IBAN and BIC, each with a currency. The constructor is private, so only the two
 * static factories create instances, and every property reads and writes straight through the
 * public JsonObject.
 */
using Galvira.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.Client;

internal sealed class Xs2aAccount
{
    public readonly JsonObject JsonObject = new();

    Xs2aAccount()
    {
    }

    string AccountType
    {
        get => (string)JsonObject["AcctTpCd"];
        set => JsonObject["AcctTpCd"] = value;
    }

    string Currency
    {
        get => (string)JsonObject["AcctCcy"];
        set => JsonObject["AcctCcy"] = value;
    }

    string AccountNumber
    {
        get => (string)JsonObject["AcctNo"];
        set => JsonObject["AcctNo"] = value;
    }

    string IBAN
    {
        get => (string)JsonObject["AcctIBAN"];
        set => JsonObject["AcctIBAN"] = value;
    }

    string BIC
    {
        get => (string)JsonObject["AcctBIC"];
        set => JsonObject["AcctBIC"] = value;
    }

    /// <summary>
    /// The card factory never writes the IBAN or BIC keys, and ForFinTs never writes the
    /// account-number key.
    /// </summary>
    public static Xs2aAccount ForCreditCard(string cardNumber, string currency) => new()
    {
        AccountType = "CRDC",
        Currency = currency,
        AccountNumber = cardNumber,
    };

    public static Xs2aAccount ForFinTs(string iban, string bic, string currency) => new()
    {
        AccountType = "CACC",
        Currency = currency,
        IBAN = iban,
        BIC = bic
    };
}
