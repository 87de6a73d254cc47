// Stand-in for the banking SDK's EBICS account record (not served by NuGet): the account as the bank lists it.
namespace Galvira.EBICS
{
    public class EbicsAccountInfo
    {
        public string IBAN { get; set; }

        public string BIC { get; set; }

        public string AcctNo { get; set; }

        public string BankCode { get; set; }
    }
}
