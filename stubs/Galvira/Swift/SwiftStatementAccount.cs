// Stand-in for the banking SDK's account of a SWIFT statement (field :25:; not served by NuGet).
namespace Galvira.Swift
{
    public sealed class SwiftStatementAccount
    {
        public string AccountNumber { get; set; }

        public string BankCode { get; set; }

        public string IBAN { get; set; }

        public string BIC { get; set; }

        public string Currency { get; set; }
    }
}
