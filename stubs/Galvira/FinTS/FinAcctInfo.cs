// Stand-in for the banking SDK's FinTS account record (not served by NuGet): the account as the bank lists it.
namespace Galvira.FinTS
{
    public class FinAcctInfo
    {
        public string IBAN { get; set; }

        public string BIC { get; set; }

        public string AcctNo { get; set; }

        public string BankCode { get; set; }

        public string AcctHolderName { get; set; }

        public string AcctName { get; set; }

        public FinAcctTypeClass AcctTypeClass { get; set; }

        public string AcctCcy { get; set; }

        /// <summary>The customer id that the bank gives for this account.</summary>
        public string CustID { get; set; }

        /// <summary>The account as an order addresses it.</summary>
        public FinAcct Acct => new FinAcct(AcctNo, "280", BankCode) { Currency = AcctCcy, IBAN = IBAN, BIC = BIC, HolderName = AcctHolderName };
    }
}
