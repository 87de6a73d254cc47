// Stand-in for the banking SDK's account (not served by NuGet): an IBAN or a national account number, its owner and the
// bank that services it.
namespace Galvira.Sepa
{
    public sealed class SepaAccount
    {
        public SepaIBAN IBAN { get; set; }

        /// <summary>The account's number when it is no IBAN.</summary>
        public string AcctNo { get; set; }

        /// <summary>The national bank code that comes with AcctNo.</summary>
        public string BankCode { get; set; }

        public string Name { get; set; }

        public SepaPartyIdentification Owner { get; } = new SepaPartyIdentification();

        public SepaFinancialInstitutionIdentification Servicer { get; } = new SepaFinancialInstitutionIdentification();
    }
}
