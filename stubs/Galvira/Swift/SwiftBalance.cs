// Stand-in for the banking SDK's SWIFT balance (:60F:, :62F:, ...; not served by NuGet).
namespace Galvira.Swift
{
    public sealed class SwiftBalance
    {
        public SwiftBalance(bool isDebit, SwiftDate date, string currency, decimal value)
        {
            IsDebit = isDebit;
            Date = date;
            Currency = currency;
            Value = value;
        }

        public bool IsDebit { get; }

        public SwiftDate Date { get; }

        public string Currency { get; }

        /// <summary>The unsigned value.</summary>
        public decimal Value { get; }

        /// <summary>The signed value, negative for a debit balance.</summary>
        public decimal DecValue => IsDebit ? -Value : Value;
    }
}
