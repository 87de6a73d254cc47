// Stand-in for the banking SDK's SWIFT amount (not served by NuGet): the unsigned value and its currency.
namespace Galvira.Swift
{
    public sealed class SwiftAmount
    {
        public SwiftAmount(decimal value, string currency)
        {
            Value = value;
            Currency = currency;
        }

        public decimal Value { get; }

        public string Currency { get; }
    }
}
