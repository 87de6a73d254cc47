using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    /// <summary>
    /// Represents an amount in money with a currency code.
    /// </summary>
    [DebuggerDisplay("{Value} {CurrencyCode}")]
    public sealed class Amount : IComparable<Amount>
    {
        /// <inheritdoc />
        [JsonConstructor]
        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public Amount(
            [JsonProperty("currency_code")]
            string currencyCode,
            [JsonProperty("value")]
            string value,
            [JsonProperty("total")]
            string total)
        {
            CurrencyCode = currencyCode;
            Value = value;
            Total = total;
        }

        /// <summary>
        /// Builds an amount from a decimal with two fixed decimals and a dot separator; for example
        /// 12.5m gives "12.50". Total stays null, so serialization skips it.
        /// </summary>
        public Amount(decimal value, string currencyCode)
        {
            Value = value.ToString("F2", CultureInfo.InvariantCulture);
            Total = default;
            CurrencyCode = currencyCode;
        }

        /// <summary>
        /// Gets the currency code of this amount. For example "EUR" or "USD"
        /// </summary>
        [JsonProperty("currency_code")]
        public string CurrencyCode { get; }

        /// <summary>
        /// Gets the monetary value expressed in the currency property.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; }

        /// <summary>
        /// Gets the total value of this amount including taxes, shipping,
        /// and handling values.
        /// </summary>
        [JsonProperty("total", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Total { get; }

        /// <summary>
        /// Falls back to Total when Value is empty, and yields 0 when neither parses, so a missing
        /// amount reads as zero rather than failing. A null amount throws here.
        /// </summary>
        public static implicit operator decimal(Amount amount)
        {
            if (!decimal.TryParse(
                    string.IsNullOrEmpty(amount.Value) ? amount.Total : amount.Value,
                    NumberStyles.Float,
                    CultureInfo.InvariantCulture,
                    out var value))
            {
                return 0.0m;
            }

            return value;
        }
        
        /// <inheritdoc />
        public override string ToString()
        {
            // Value is a string, so the N2 format has no effect and the text shows as received.
            return $"{Value:N2} {CurrencyCode}";
        }

        /// <inheritdoc />
        public int CompareTo(Amount? other)
        {
            if (ReferenceEquals(this, other))
            {
                return 0;
            }

            if (other is null)
            {
                return 1;
            }

            // Orders by currency code first, then by the numeric value.
            var currencyOrder = string.Compare(CurrencyCode, other.CurrencyCode, StringComparison.Ordinal);
            if (currencyOrder != 0)
            {
                return currencyOrder;
            }

            return ((decimal)this).CompareTo((decimal)other);
        }
    }
}
