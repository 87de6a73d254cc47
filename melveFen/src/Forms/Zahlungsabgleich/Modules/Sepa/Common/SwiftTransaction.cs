/*
 * A flat, JSON-serializable copy of one statement line together with the header fields of its
 * statement, so a single line can be stored and read back on its own. The short JsonProperty keys
 * define the stored format, and renaming one changes what existing Details JSON maps to. Parse
 * builds an instance from a statement and one of its lines and fills in MT when the statement
 * leaves it at 0.
 */
using System;
using Newtonsoft.Json;
using Galvira.Swift;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal class SwiftTransaction
{
    /// <summary>
    /// Compared with "EC" and "ED" when the booking type is chosen.
    /// </summary>
    [JsonProperty("DCMARK")]
    public string DebitCreditMark { get; set; }

    [JsonProperty("EREF")]
    public string EndToEndId { get; set; }

    [JsonProperty("EDATE")]
    public DateTime EntryDate { get; set; }

    [JsonProperty("ETEXT")]
    public string EntryText { get; set; }

    [JsonProperty("FundsCode")]
    public char FundsCode { get; set; }

    [JsonProperty("IsDebit")]
    public bool IsDebit { get; set; }

    [JsonProperty("IsReversal")]
    public bool IsReversal { get; set; }

    [JsonProperty("MREF")]
    public string MandateId { get; set; }

    [JsonProperty("OREF")]
    public string OwnerRef { get; set; }

    /// <summary>
    /// Stored under the key "BIC" and copied to Kontozusatz during conversion.
    /// </summary>
    [JsonProperty("BIC")]
    public string PayeePayerBankCode { get; set; }

    /// <summary>
    /// Stored under the key "IBAN" and copied to Konto during conversion.
    /// </summary>
    [JsonProperty("IBAN")]
    public string PayeePayerAcctNo { get; set; }

    [JsonProperty("Name")]
    public string PayeePayerName { get; set; }

    [JsonProperty("Purpose")]
    public string[] PaymtPurpose { get; set; }

    [JsonProperty("PrimaNotaNo")]
    public string PrimaNotaNo { get; set; }

    [JsonProperty("PurposeCode")]
    public string PurposeCode { get; set; }

    /// <summary>
    /// Used as the purpose text and, together with PayeePayerName, in the MT 942 validity checks.
    /// </summary>
    [JsonProperty("SepaPurpose")]
    public string SepaPaymtPurpose { get; set; }

    [JsonProperty("Details")]
    public string SupplementaryDetails { get; set; }

    [JsonProperty("TextKeyExt")]
    public string TextKeyExt { get; set; }

    [JsonProperty("TranTypeId")]
    public string TranTypeIdCode { get; set; }

    [JsonProperty("UOName")]
    public string UltimateOriginatorName { get; set; }

    [JsonProperty("UPName")]
    public string UltimatePayeePayerName { get; set; }

    [JsonProperty("VDate")]
    public DateTime ValueDate { get; set; }

    [JsonProperty("Zka")]
    public string ZkaTranCode { get; set; }

    [JsonProperty("CredId")]
    public string CreditorId { get; set; }

    [JsonProperty("BankRef")]
    public string BankRef { get; set; }

    /// <summary>
    /// The sign of Value decides between Ausgang and Eingang, and the MT 942 check requires
    /// Currency to be set.
    /// </summary>
    [JsonProperty("Amount")]
    public SepaAmount Amount { get; set; }

    /// <summary>
    /// The value 942 switches on the extra validity checks and the Vorgemerkter_Umsatz booking
    /// type, and Parse replaces 0.
    /// </summary>
    [JsonProperty("MT")]
    public int MT { get; set; }

    [JsonProperty("TREF")]
    public string TransactionReference { get; set; }

    [JsonProperty("StNr")]
    public int StatementNumber { get; set; }

    [JsonProperty("SqNr")]
    public int SequenceNumber { get; set; }

    [JsonProperty("RREF")]
    public string RelatedReference { get; set; }

    [JsonProperty("AccId")]
    public string AccountIdentification { get; set; }

    /// <summary>
    /// A snapshot of the statement's own account, copied field by field so it serializes without
    /// the library type.
    /// </summary>
    [JsonProperty("Account")]
    public SwiftAccount Account { get; set; }

    public static SwiftTransaction Parse(Swift9xxBase statement, SwiftStatementLine swiftLine)
    {
        // The amount takes its value from DecValue and its currency from the line's own Amount.
        var transaction = new SwiftTransaction
        {
            Account = new SwiftAccount(statement.Account.AccountNumber, statement.Account.IBAN, statement.Account.BIC, statement.Account.BankCode, statement.Account.Currency),
            AccountIdentification = statement.AccountIdentification,
            MT = statement.MT,
            RelatedReference = statement.RelatedReference,
            SequenceNumber = statement.SequenceNumber,
            StatementNumber = statement.StatementNumber,
            TransactionReference = statement.TransactionReference,
            Amount = new SepaAmount(swiftLine.DecValue, swiftLine.Amount.Currency),
            BankRef = swiftLine.BankRef,
            CreditorId = swiftLine.CreditorId,
            DebitCreditMark = swiftLine.DebitCreditMark,
            EndToEndId = swiftLine.EndToEndId,
            EntryDate = swiftLine.EntryDate.ToDateTime(),
            EntryText = swiftLine.EntryText,
            FundsCode = swiftLine.FundsCode,
            IsDebit = swiftLine.IsDebit,
            IsReversal = swiftLine.IsReversal,
            MandateId = swiftLine.MandateId,
            OwnerRef = swiftLine.OwnerRef,
            PayeePayerAcctNo = swiftLine.PayeePayerAcctNo,
            PayeePayerBankCode = swiftLine.PayeePayerBankCode,
            PayeePayerName = swiftLine.PayeePayerName,
            PaymtPurpose = swiftLine.PaymtPurpose,
            PrimaNotaNo = swiftLine.PrimaNotaNo,
            PurposeCode = swiftLine.PurposeCode,
            SepaPaymtPurpose = swiftLine.SepaPaymtPurpose,
            SupplementaryDetails = swiftLine.SupplementaryDetails,
            TextKeyExt = swiftLine.TextKeyExt,
            TranTypeIdCode = swiftLine.TranTypeIdCode,
            UltimateOriginatorName = swiftLine.UltimateOriginatorName,
            UltimatePayeePayerName = swiftLine.UltimatePayeePayerName,
            ValueDate = swiftLine.ValueDate.ToDateTime(),
            ZkaTranCode = swiftLine.ZkaTranCode,
        };

        if (transaction.MT == 0)
        {
            // When the statement reports MT 0, the value comes from its type:
            // SwiftInterimTransRept gives 942 and anything else 940, so the later checks still
            // recognise interim reports.
            transaction.MT = statement is SwiftInterimTransRept ? 942 : 940;
        }

        return transaction;
    }
}
