// Stand-in for the banking SDK's amount of an entry (not served by NuGet): value, currency and the debit mark; the value
// is signed, negative for debits.
namespace Galvira.Sepa
{
    public sealed class SepaAmountWithCurrency
    {
        public SepaAmountWithCurrency(decimal value, string currency, bool isDebit)
        {
            Value = isDebit ? -value : value;
            Currency = currency;
            IsDebit = isDebit;
        }

        public decimal Value { get; }

        public string Currency { get; }

        public bool IsDebit { get; }
    }
}
