/*
 * Holds account, amount and balance values for the SEPA payment-matching modules. AccountInfo
 * gathers IBAN, BIC, account number and bank code from FinTS, EBICS, SWIFT and SEPA statement
 * sources. SepaAmount and SepaBalance are immutable, and their constructor parameters and
 * properties share the same JSON names, which is how Newtonsoft.Json matches stored values to the
 * constructor. SepaDebitor carries the raw sender strings that SepaDocumentBuilder parses when it
 * builds a payment document.
 */
using System;
using Galvira.EBICS;
using Galvira.FinTS;
using Galvira.Sepa;
using Galvira.Swift;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common
{
    internal sealed class AccountInfo
    {
        public AccountInfo(string iban, string bic, string accountNumber, string bankCode)
        {
            // The success flags of both parses are not read, so the properties keep whatever each
            // parse wrote to its out argument, even when the string did not parse.
            SepaStringExtensions.TryParseIBAN(iban, out var sepaIBAN);
            SepaStringExtensions.TryParseBIC(bic, out var sepaBIC);

            IBAN = sepaIBAN;
            BIC = sepaBIC;
            AccountNumber = accountNumber;
            BankCode = bankCode;
        }

        public AccountInfo(SepaIBAN sepaIBAN, SepaBIC sepaBIC, string accountNumber, string bankCode)
        {
            IBAN = sepaIBAN;
            BIC = sepaBIC;
            AccountNumber = accountNumber;
            BankCode = bankCode;
        }

        public AccountInfo(FinAcctInfo account) : this(account.IBAN, account.BIC,
            account.AcctNo, account.BankCode)
        {
        }

        public AccountInfo(EbicsAccountInfo account) : this(account.IBAN, account.BIC,
            account.AcctNo, account.BankCode)
        {
        }

        public AccountInfo(Swift9xxBase statement) : this(statement.AccountIBAN,
            statement.AccountBIC, statement.AccountNumber, statement.AccountBankCode)
        {
        }

        /// <summary>
        /// The BIC comes from the account's servicing institution, not from the account itself.
        /// </summary>
        public AccountInfo(SepaStatement statement) : this(statement.Account.IBAN,
            statement.Account.Servicer.BIC, statement.Account.AcctNo, statement.Account.BankCode)
        {
        }

        public SepaIBAN IBAN { get; }
        public SepaBIC BIC { get; }
        public string AccountNumber { get; }
        public string BankCode { get; }
    }

    internal sealed class SepaAmount
    {
        [Newtonsoft.Json.JsonConstructor]
        public SepaAmount([Newtonsoft.Json.JsonProperty("Value")] decimal value,
            [Newtonsoft.Json.JsonProperty("Currency")] string currency)
        {
            Value = value;
            Currency = currency;
        }

        [Newtonsoft.Json.JsonProperty("Value")]
        public decimal Value { get; }


        [Newtonsoft.Json.JsonProperty("Currency")]
        public string Currency { get; }

        /// <summary>
        /// Only reached from Equals(object) after the type test, so other is never null here.
        /// Decimal comparison ignores scale, so 10.0 EUR equals 10.00 EUR.
        /// </summary>
        private bool Equals(SepaAmount other)
        {
            return Value == other.Value && Currency == other.Currency;
        }

        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            return obj is SepaAmount other && Equals(other);
        }

        public override int GetHashCode()
        {
            // Multiplication binds tighter than XOR, so this is (value hash * 397) ^ currency
            // hash. It uses the same fields as Equals, so equal amounts hash alike, and a null
            // currency adds 0.
            return Value.GetHashCode() * 397 ^ (Currency != null ? Currency.GetHashCode() : 0);
        }
    }

    internal sealed class SepaBalance
    {
        [Newtonsoft.Json.JsonConstructor]
        public SepaBalance([Newtonsoft.Json.JsonProperty("Value")] decimal value,
            [Newtonsoft.Json.JsonProperty("Currency")] string currency,
            [Newtonsoft.Json.JsonProperty("Timestamp")] DateTime timestamp)
        {
            Value = value;
            Currency = currency;
            Timestamp = timestamp;
        }

        [Newtonsoft.Json.JsonProperty("Value")]
        public decimal Value { get; }


        [Newtonsoft.Json.JsonProperty("Currency")]
        public string Currency { get; }


        [Newtonsoft.Json.JsonProperty("Timestamp")]
        public DateTime Timestamp { get; }

        /// <summary>
        /// Null in gives null out, so an optional SWIFT balance can be passed straight through.
        /// Otherwise the date is converted to a DateTime.
        /// </summary>
        public static SepaBalance? Parse(SwiftBalance? balance)
        {
            if (balance is null)
                return null;
            return new SepaBalance(balance.DecValue, balance.Currency, balance.Date.ToDateTime());
        }
    }

    /// <summary>
    /// A default instance has all three strings null.
    /// </summary>
    internal readonly struct SepaDebitor
    {
        public readonly string AccountHolder;
        public readonly string IBAN;
        public readonly string BIC;

        public SepaDebitor(string accountHolder, string iban, string bic)
        {
            AccountHolder = accountHolder;
            IBAN = iban;
            BIC = bic;
        }
    }
}
