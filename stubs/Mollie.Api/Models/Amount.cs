// Stand-in for Mollie.Api's amount (not served): a currency and its value as Mollie writes it ("10.00").
using System.Globalization;

namespace Mollie.Api.Models
{
    public class Amount
    {
        public Amount()
        {
        }

        public Amount(string currency, decimal value)
        {
            Currency = currency;
            Value = value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        public string Currency { get; set; }

        public string Value { get; set; }

        public static explicit operator decimal(Amount amount) => decimal.Parse(amount.Value, CultureInfo.InvariantCulture);
    }
}
