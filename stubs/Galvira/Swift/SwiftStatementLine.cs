// Stand-in for the banking SDK's SWIFT statement line (:61: with its :86:; not served by NuGet).
namespace Galvira.Swift
{
    public sealed class SwiftStatementLine
    {
        public SwiftDate ValueDate { get; set; }

        public SwiftDate EntryDate { get; set; }

        /// <summary>C, D, RC, RD (reversals), EC or ED.</summary>
        public string DebitCreditMark { get; set; }

        public bool IsDebit => DebitCreditMark == "D" || DebitCreditMark == "RC" || DebitCreditMark == "ED";

        public bool IsReversal => DebitCreditMark == "RC" || DebitCreditMark == "RD";

        public char FundsCode { get; set; }

        public SwiftAmount Amount { get; set; }

        public string Currency => Amount?.Currency;

        /// <summary>The signed amount, negative for debits.</summary>
        public decimal DecValue => IsDebit ? -Amount.Value : Amount.Value;

        public string TranTypeIdCode { get; set; }

        public string OwnerRef { get; set; }

        public string BankRef { get; set; }

        public string SupplementaryDetails { get; set; }

        /// <summary>The business transaction code (GVC) of :86:.</summary>
        public string ZkaTranCode { get; set; }

        public string EntryText { get; set; }

        public string PrimaNotaNo { get; set; }

        public string[] PaymtPurpose { get; set; }

        /// <summary>The purpose: the SVWZ+ part of the purpose lines, else all of them.</summary>
        public string SepaPaymtPurpose { get; set; }

        public string PayeePayerBankCode { get; set; }

        public string PayeePayerAcctNo { get; set; }

        public string PayeePayerName { get; set; }

        public string TextKeyExt { get; set; }

        public string EndToEndId { get; set; }

        public string MandateId { get; set; }

        public string CreditorId { get; set; }

        public string PurposeCode { get; set; }

        public string UltimateOriginatorName { get; set; }

        public string UltimatePayeePayerName { get; set; }
    }
}
