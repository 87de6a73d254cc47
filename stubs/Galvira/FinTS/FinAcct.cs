// Stand-in for the banking SDK's FinTS account (not served by NuGet): the account that an order is sent for.
namespace Galvira.FinTS
{
    public sealed class FinAcct
    {
        public FinAcct(string acctNo, string countryCode, string bankCode)
        {
            AcctNo = acctNo;
            CountryCode = countryCode;
            BankCode = bankCode;
        }

        public string AcctNo { get; }

        public string CountryCode { get; }

        public string BankCode { get; }

        public string Currency { get; set; }

        public string IBAN { get; set; }

        public string BIC { get; set; }

        public string HolderName { get; set; }
    }
}
