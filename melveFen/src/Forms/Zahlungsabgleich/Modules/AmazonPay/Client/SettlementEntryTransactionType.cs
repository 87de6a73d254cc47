/*
 * Settlement types come in two forms: an enum of the transaction kinds the code tells apart, and
 * string constants that name settlement transaction types.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client
{
    public enum SettlementEntryTransactionType
    {
        Unknown,
        Capture,
        Refund
    }

    /// <summary>
    /// Only Capture and Refund have matching enum members; the other texts have none.
    /// </summary>
    public static class SettlementEntryTransactionTypeTexts
    {
        public const string Transfer = "Transfer";
        public const string Reserve = "Reserve";
        public const string Debt = "Debt";
        public const string Adjustment = "Adjustment";
        public const string Carryover = "Carryover";
        public const string AtoZGuaranteeClaim = "A to Z Guarantee Claim";
        public const string Authorization = "Authorization";
        public const string Chargeback = "Chargeback";
        public const string Capture = "Capture";
        public const string Refund = "Refund";
        public const string Dispute = "Dispute";
    }
}
