/*
 * Maps the transaction event code strings PayPal reports to fixed descriptive entries, so that
 * reconciliation code can show readable text for a raw code. A single static dictionary holds
 * every known code. It is built once, when the class is first touched, and nothing in the class
 * writes to it afterwards. Get returns the stored entry and throws on an unknown code. GetInfo
 * falls back to returning the raw code unchanged. Callers therefore choose between a strict lookup
 * and a tolerant display text; both read the same table.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    /// <summary>
    /// Static and internal, so the table exists once per process and is reachable only through Get
    /// and GetInfo. A caller that must not fail on codes PayPal adds later should use GetInfo
    /// rather than Get.
    /// </summary>
    internal static class PayPalTransactionEventCodes
    {
        /// <summary>
        /// Each key must equal the first constructor argument of its entry, because lookups go by
        /// the key alone. The dictionary uses the default string comparer, which is ordinal and
        /// case-sensitive. A duplicate key in this initializer throws ArgumentException while the
        /// static field is built. That would surface as a TypeInitializationException on the first
        /// call to Get or GetInfo and leave the class unusable for the rest of the process.
        /// </summary>
        private static readonly Dictionary<string, PayPalTransactionEventCode> Items =
            new Dictionary<string, PayPalTransactionEventCode>
            {
                { "1000", new PayPalTransactionEventCode("1000", "BillPay transaction", "BillPay transaction", "") },
                { "T0000", new PayPalTransactionEventCode("T0000", "General payment", "General Payment", "") },
                { "T0001", new PayPalTransactionEventCode("T0001", "Mass Pay payment", "Mass Pay Payment", "") },
                { "T0002", new PayPalTransactionEventCode("T0002", "Subscription Payment", "Subscription Payment", "") },
                { "T0003", new PayPalTransactionEventCode("T0003", "Payment Bill User Payment", "PreApproved Payment Bill User Payment", "") },
                { "T0004", new PayPalTransactionEventCode("T0004", "eBay Auction Payment", "eBay Auction Payment", "") },
                { "T0005", new PayPalTransactionEventCode("T0005", "Direct Credit Card Payment", "Direct Credit Card Payment", "") },
                { "T0006", new PayPalTransactionEventCode("T0006", "Express Checkout Payment", "Express Checkout Payment", "") },
                { "T0007", new PayPalTransactionEventCode("T0007", "Website Payment", "Website Payment", "") },
                { "T0008", new PayPalTransactionEventCode("T0008", "Postage Payment", "Postage Payment", "") },
                { "T0009", new PayPalTransactionEventCode("T0009", "Gift Certificate Purchase", "Gift Certificate Payment(Purchase)", "") },
                { "T0010", new PayPalTransactionEventCode("T0010", "3rd Party Auction Payment", "3rd Party Auction Payment", "") },
                { "T0011", new PayPalTransactionEventCode("T0011", "Mobile Payment", "Mobile Payment", "Payment made via a mobile phone.") },
                { "T0012", new PayPalTransactionEventCode("T0012", "Virtual Terminal Payment", "Virtual Terminal Payment", "") },
                { "T0013", new PayPalTransactionEventCode("T0013", "Donation Payment", "Donation Payment", "") },
                { "T0014", new PayPalTransactionEventCode("T0014", "Rebate Payment/Cash Back", "Rebate Payment/Cash Back", "") },
                { "T0015", new PayPalTransactionEventCode("T0015", "Third Party Payout", "Third Party Payout", "") },
                { "T0016", new PayPalTransactionEventCode("T0016", "Third Party Recoupment", "Third Party Recoupment", "") },
                { "T0017", new PayPalTransactionEventCode("T0017", "Chained Payment/Refund", "Chained Payment/Refund", "Store to store transfer.") },
                { "T0018", new PayPalTransactionEventCode("T0018", "PayPal Here Payment", "PayPal Here Payment", "") },
                { "T0019", new PayPalTransactionEventCode("T0019", "Generic Instrument funded Payment", "Generic Instrument funded Payment", "") },
                { "T0020", new PayPalTransactionEventCode("T0020", "Tax collected by Partner", "Tax collected by Partner", "Tax collected by Partners or Marketplaces on your sale transactions.") },
                { "T0021", new PayPalTransactionEventCode("T0021", "Cryptocurrency", "Cryptocurrency", "") },
                { "T0022", new PayPalTransactionEventCode("T0022", "PayPal Seller Profiles", "PayPal Seller Profiles", "") },
                { "T0100", new PayPalTransactionEventCode("T0100", "Fee", "General NonPayment Related Fee", "") },
                { "T0101", new PayPalTransactionEventCode("T0101", "Product Fee", "Web Site Payment Pro Account Monthly Fee", "") },
                { "T0102", new PayPalTransactionEventCode("T0102", "Product Fee", "Fee for Foreign ACH withdrawal", "") },
                { "T0103", new PayPalTransactionEventCode("T0103", "Product Fee", "Fee for World Link Check withdrawal", "") },
                { "T0104", new PayPalTransactionEventCode("T0104", "Payment Fee", "Fee for Mass Pay request", "") },
                { "T0105", new PayPalTransactionEventCode("T0105", "Service Fee", "Check withdrawal", "") },
                { "T0106", new PayPalTransactionEventCode("T0106", "Chargeback fee", "Chargeback Fee", "Fees charged to a merchant for a credit card chargeback received.") },
                { "T0107", new PayPalTransactionEventCode("T0107", "Payment Fee", "Payment Fee", "Fees charged for payments received, plus fees charged for sending Mass Payments.") },
                { "T0108", new PayPalTransactionEventCode("T0108", "Service Fee", "ATM withdrawal", "") },
                { "T0109", new PayPalTransactionEventCode("T0109", "Service Fee", "Auto-sweep from account", "") },
                { "T0110", new PayPalTransactionEventCode("T0110", "Service Fee", "International CC withdrawal", "") },
                { "T0111", new PayPalTransactionEventCode("T0111", "Service Fee", "Warranty Fee for warranty purchase", "") },
                { "T0112", new PayPalTransactionEventCode("T0112", "Service Fee", "Gift Certificate Expiration Fee", "") },
                { "T0113", new PayPalTransactionEventCode("T0113", "Payment Fee", "Partner Fee", "") },
                { "T0114", new PayPalTransactionEventCode("T0114", "Service Fee", "Dispute Fee", "") },
                { "T0115", new PayPalTransactionEventCode("T0115", "Service Fee", "Custody Fee", "Service fee charged as a custody fee if user holds balance beyond allowed threshold during that period.") },
                { "T0116", new PayPalTransactionEventCode("T0116", "Service Fee", "Bank Return Fee", "") },
                { "T0117", new PayPalTransactionEventCode("T0117", "Campaign Fee", "Campaign Fee", "") },
                { "T0200", new PayPalTransactionEventCode("T0200", "Currency Conversion", "General Currency Conversion", "Withdrawal of funds from one currency balance that is covered by funds from a different currency balance.") },
                { "T0201", new PayPalTransactionEventCode("T0201", "Currency Conversion", "User Initiated Currency Conversion", "") },
                { "T0202", new PayPalTransactionEventCode("T0202", "Currency Conversion", "Conversion to Cover Negative Balance", "PayPal-system generated.") },
                { "T0300", new PayPalTransactionEventCode("T0300", "Transfer Deposit", "Bank Deposit to PP Account", "") },
                { "T0301", new PayPalTransactionEventCode("T0301", "Transfer Deposit", "PayPal Balance Manager Funding of PayPal Account", "PayPal-system generated.") },
                { "T0302", new PayPalTransactionEventCode("T0302", "Transfer Deposit", "ACH funding for Funds Recovery from Account balance", "") },
                { "T0303", new PayPalTransactionEventCode("T0303", "Electronic Funds Transfer", "Electronic Funds Transfer Funding", "") },
                { "T0400", new PayPalTransactionEventCode("T0400", "Transfer Withdrawal", "General Withdrawal - Bank Account", "Settlement Withdrawal.") },
                { "T0401", new PayPalTransactionEventCode("T0401", "Transfer Withdrawal", "Auto-sweep", "") },
                { "T0402", new PayPalTransactionEventCode("T0402", "Transfer Withdrawal", "Withdrawal to Hyperwallet", "") },
                { "T0403", new PayPalTransactionEventCode("T0403", "Transfer Withdrawal", "Withdrawals initiated by user manually. Not related to automated scheduled withdrawals","") },
                { "T0500", new PayPalTransactionEventCode("T0500", "Debit card purchase", "General PayPal Debit Card Transaction", "Requires a PayPal debit card associated with the PayPal account. The monthly cash back accrued based on Merchant Debit Card signatures transactions for cash back program enrollees.") },
                { "T0501", new PayPalTransactionEventCode("T0501", "Debit card purchase", "Virtual PayPal Debit Card Transaction", "") },
                { "T0502", new PayPalTransactionEventCode("T0502", "Other debit card activity", "PayPal Debit Card Withdrawal to ATM", "") },
                { "T0503", new PayPalTransactionEventCode("T0503", "Other debit card activity", "Hidden Virtual PayPal Debit Card Transaction", "") },
                { "T0504", new PayPalTransactionEventCode("T0504", "PayPal Debit Card Cash Advance", "PayPal Debit Card Cash Advance", "") },
                { "T0505", new PayPalTransactionEventCode("T0505", "Debit Card Authorization", "PayPal Debit Authorization", "") },
                { "T0600", new PayPalTransactionEventCode("T0600", "General Credit Card Withdrawal", "General Credit Card Withdrawal", "Reversal of purchase with a credit card. Seen only in PayPal account of the credit card owner.") },
                { "T0700", new PayPalTransactionEventCode("T0700", "General Credit Card Deposit", "General Credit Card Deposit", "Purchase with a credit card.") },
                { "T0701", new PayPalTransactionEventCode("T0701", "Credit Card Deposit", "Credit Card Deposit for Negative PayPal Account Balance", "") },
                { "T0800", new PayPalTransactionEventCode("T0800", "Bonus Reversal", "General Bonus", "") },
                { "T0801", new PayPalTransactionEventCode("T0801", "Debit Card Bonus Reversal", "Debit Card Cash Back Bonus", "Requires a PayPal debit card associated with the PayPal account. The monthly cash back accrued based on Merchant Debit Card signatures transactions for cash back program enrollees.") },
                { "T0802", new PayPalTransactionEventCode("T0802", "Merchant Referral Account Bonus Reversal", "Merchant Referral Account Bonus", "Must have created a Merchant Referral Bonus link.") },
                { "T0803", new PayPalTransactionEventCode("T0803", "Balance Manager Account Bonus Reversal", "Balance Manager Account Bonus", "") },
                { "T0804", new PayPalTransactionEventCode("T0804", "PayPal Buyer Warranty Bonus Reversal", "PayPal Buyer Warranty Bonus", "") },
                { "T0805", new PayPalTransactionEventCode("T0805", "PayPal Bonus Reversal", "PayPal Protection Bonus, Payout for PayPal Buyer Protection, Payout for Full Protection with PayPal Buyer Credit", "") },
                { "T0806", new PayPalTransactionEventCode("T0806", "Bonus for First Bank Activity Reversal", "Bonus for First ACH Use", "") },
                { "T0807", new PayPalTransactionEventCode("T0807", "CC Security Charge Refund", "CC Security Charge Refund", "") },
                { "T0808", new PayPalTransactionEventCode("T0808", "Credit Card Cash Back Bonus", "Credit Card Cash Back Bonus", "The monthly cash back accrued based on PayPal Extras Card signatures transactions for cash back program enrollees.") },
                { "T0900", new PayPalTransactionEventCode("T0900", "General Incentive/Certificate Redemption", "General Incentive/ Certificate Redemption", "") },
                { "T0901", new PayPalTransactionEventCode("T0901", "Gift Certificate applied", "Gift Certificate Redemption", "") },
                { "T0902", new PayPalTransactionEventCode("T0902", "Points Incentive applied", "Points Incentive Redemption", "") },
                { "T0903", new PayPalTransactionEventCode("T0903", "Coupon applied", "Coupon Redemption", "") },
                { "T0904", new PayPalTransactionEventCode("T0904", "Reward Voucher applied", "Reward Voucher Redemption", "") },
                { "T0905", new PayPalTransactionEventCode("T0905", "MSB Redemption", "MSB Redemption", "") },
                { "T1000", new PayPalTransactionEventCode("T1000", "BillPay transaction", "BillPay transaction", "") },
                { "T1100", new PayPalTransactionEventCode("T1100", "General Reversal", "General Reversal", "") },
                { "T1101", new PayPalTransactionEventCode("T1101", "Reversal of ACH Withdrawal Transaction", "Reversal of ACH Withdrawal Transaction", "Reversal of a withdrawal from PayPal balance to a bank account.") },
                { "T1102", new PayPalTransactionEventCode("T1102", "Other debit card activity", "Reversal of Debit Card Transaction", "Reversal of a debit card payment. Requires a PayPal debit card.") },
                { "T1103", new PayPalTransactionEventCode("T1103", "Reversal of Points Usage", "Reversal of Points Usage", "") },
                { "T1104", new PayPalTransactionEventCode("T1104", "Reversal of ACH Deposit", "Reversal of ACH Deposit", "") },
                { "T1105", new PayPalTransactionEventCode("T1105", "Hold", "Reversal of General Account Hold", "") },
                { "T1106", new PayPalTransactionEventCode("T1106", "Chargeback Reversals", "Payment Reversal", "Initiated by PayPal.") },
                { "T1107", new PayPalTransactionEventCode("T1107", "Payment Refund", "Payment Refund", "") },
                { "T1108", new PayPalTransactionEventCode("T1108", "Fee Credits", "Fee Reversal", "") },
                { "T1109", new PayPalTransactionEventCode("T1109", "Service Fee", "Fee Refund", "Fees refunded when refunds are issued.") },
                { "T1110", new PayPalTransactionEventCode("T1110", "Chargeback Releases", "Hold on Balance for Dispute Investigation", "Hold to cover possible chargeback.") },
                { "T1111", new PayPalTransactionEventCode("T1111", "Chargeback Releases", "Cancellation of Hold for Dispute Resolution", "Cancellation of temporary hold to cover possible chargeback.") },
                { "T1112", new PayPalTransactionEventCode("T1112", "MAM Reversal", "Cancelled Transfer", "") },
                { "T1113", new PayPalTransactionEventCode("T1113", "Payment Sent", "Non Reference Credit Payment", "") },
                { "T1114", new PayPalTransactionEventCode("T1114", "Payment Reversals", "Mass Pay Reversal", "") },
                { "T1115", new PayPalTransactionEventCode("T1115", "Payment Refund", "Mass Pay Refund", "") },
                { "T1116", new PayPalTransactionEventCode("T1116", "Instant Payment Review", "Instant Payment Review (IPR)reversal", "") },
                { "T1117", new PayPalTransactionEventCode("T1117", "Rebate/Cashback reversal", "Rebate/Cashback reversal", "") },
                { "T1118", new PayPalTransactionEventCode("T1118", "Reversals", "Generic Instrument/Open wallet Reversals (Seller side)", "") },
                { "T1119", new PayPalTransactionEventCode("T1119", "Payment Reversals", "Generic Instrument/Open wallet Reversals (Buyer side)", "") },
                { "T1200", new PayPalTransactionEventCode("T1200", "Adjustments", "General Account Adjustment", "") },
                { "T1201", new PayPalTransactionEventCode("T1201", "Chargeback Adjustments", "Chargeback", "") },
                { "T1202", new PayPalTransactionEventCode("T1202", "Chargeback Adjustments", "Chargeback Reversal", "") },
                { "T1203", new PayPalTransactionEventCode("T1203", "Charge-off Adjustment", "Charge-off Adjustment", "") },
                { "T1204", new PayPalTransactionEventCode("T1204", "Adjustments", "Incentive Adjustment", "") },
                { "T1205", new PayPalTransactionEventCode("T1205", "Chargeback Adjustments", "Reimbursement of Chargeback", "") },
                { "T1207", new PayPalTransactionEventCode("T1207", "Chargeback Adjustments", "PACMAN Represenment Rejected", "Adjustment to PayPal Account for Reversal of payment based on rejection of the representment for a chargeback in PayPal.") },
                { "T1208", new PayPalTransactionEventCode("T1208", "Chargeback Adjustments", "PACMAN Buyer cancellation", "Adjustment to PayPal Account for Reversal of chargeback reversal based on cancellation of a chargeback in the PayPal system.") },
                { "T1300", new PayPalTransactionEventCode("T1300", "Authorizations", "General Authorizations", "") },
                { "T1301", new PayPalTransactionEventCode("T1301", "ReAuthorization", "ReAuthorization", "") },
                { "T1302", new PayPalTransactionEventCode("T1302", "Authorizations", "Void of Authorizations", "") },
                { "T1400", new PayPalTransactionEventCode("T1400", "General Dividend", "General Dividend", "") },
                { "T1500", new PayPalTransactionEventCode("T1500", "Account Holds", "General Account Hold", "") },
                { "T1501", new PayPalTransactionEventCode("T1501", "Open PayPal Authorizations", "Account Hold for Open Authorization", "") },
                { "T1502", new PayPalTransactionEventCode("T1502", "Account Holds", "Account Hold for ACH deposit", "") },
                { "T1503", new PayPalTransactionEventCode("T1503", "Account Holds", "Hold on Available Balance", "") },
                { "T1600", new PayPalTransactionEventCode("T1600", "PayPal Buyer Credit Payment Funding", "PayPal Buyer Credit Payment Funding", "Must have signed up for Buyer Credit.") },
                { "T1601", new PayPalTransactionEventCode("T1601", "BML Credit - Transfer from BML", "BML Credit - Transfer from BML", "") },
                { "T1602", new PayPalTransactionEventCode("T1602", "BML WithdrawalTransfer to BML", "Buyer Credit Payment", "") },
                { "T1603", new PayPalTransactionEventCode("T1603", "General Buyer Credit Payment", "Buyer Credit Payment Withdrawal - Transfer To BML", "") },
                { "T1700", new PayPalTransactionEventCode("T1700", "General Withdrawal to Non-Bank Institution", "General withdrawal to not bank entity", "") },
                { "T1701", new PayPalTransactionEventCode("T1701", "World Link Withdrawal", "World Link withdrawal", "") },
                { "T1800", new PayPalTransactionEventCode("T1800", "General Buyer Credit Payment", "General Buyer Credit Payment", "Must have signed up for Buyer Credit") },
                { "T1801", new PayPalTransactionEventCode("T1801", "BML WithdrawalTransfer to BML", "BML Withdrawal - Transfer to BML", "") },
                { "T1900", new PayPalTransactionEventCode("T1900", "Correction Adjustment", "General Account Correction", "") },
                { "T2000", new PayPalTransactionEventCode("T2000", "Account Transfer", "General intraaccount transfer", "") },
                { "T2001", new PayPalTransactionEventCode("T2001", "Settlement consolidation", "Consolidation Transfer", "") },
                { "T2003", new PayPalTransactionEventCode("T2003", "Account Transfer", "Transfer To External GL Entity", "") },
                { "T2004", new PayPalTransactionEventCode("T2004", "Account Transfer", "Receivables financing", "Applicable only in Brazil.") },
                { "T2101", new PayPalTransactionEventCode("T2101", "Account Holds", "General Hold", "") },
                { "T2102", new PayPalTransactionEventCode("T2102", "Account Holds", "General Hold Release", "") },
                { "T2103", new PayPalTransactionEventCode("T2103", "Reserve Hold", "Reserve Hold", "PayPal is holding x% of funds for y days as a condition for processing for you. This amount is part of your total balance and will not be available for withdrawal.") },
                { "T2104", new PayPalTransactionEventCode("T2104", "Reserve Hold", "Reserve Release", "A reserve, when released, is now available for withdrawal.") },
                { "T2105", new PayPalTransactionEventCode("T2105", "Payment review hold", "Payment Review Hold", "A payment review hold is used to protect you against unauthorized fraud loss and for seller protection. While a transaction is on payment review hold, we recommend that you do not ship the item. We are reviewing this transaction for up to 24 hours.") },
                { "T2106", new PayPalTransactionEventCode("T2106", "Release on payment review hold", "Payment Review Release", "A payment review hold, when released, is now available for withdrawal.") },
                { "T2107", new PayPalTransactionEventCode("T2107", "Payment review hold", "Payment Hold", "Payment holds are funds that belong to you that we set aside, such as security deposit. This amount is part of your total balance and will not be available for withdrawal.") },
                { "T2108", new PayPalTransactionEventCode("T2108", "Release on payment review hold", "Payment Release", "A payment hold, when released, is now available for withdrawal.") },
                { "T2109", new PayPalTransactionEventCode("T2109", "Gift Card Purchase", "Gift Certificate Purchase", "When a gift certificate is purchased by your buyer, then that amount is placed on hold.") },
                { "T2110", new PayPalTransactionEventCode("T2110", "Gift Certificate Redemption", "Gift Certificate Redemption", "A gift certificate, when redeemed, is available for withdrawal.") },
                { "T2111", new PayPalTransactionEventCode("T2111", "Account Holds", "External Hold", "") },
                { "T2112", new PayPalTransactionEventCode("T2112", "Release on risk hold", "External Release", "") },
                { "T2113", new PayPalTransactionEventCode("T2113", "Release on compliance hold", "Blocked Payments", "") },
                { "T2114", new PayPalTransactionEventCode("T2114", "Tax hold", "Tax hold", "When a merchant account does not have a TIN and TPV crosses $600, then the gross amount is placed on hold.") },
                { "T2115", new PayPalTransactionEventCode("T2115", "Tax release", "Release on tax hold", "A tax hold, when released, is now available for withdrawal.") },
                { "T2201", new PayPalTransactionEventCode("T2201", "Payment Sent", "Digital goods transaction", "Transfer from a credit card funded restricted balance.") },
                { "T2301", new PayPalTransactionEventCode("T2301", "Tax hold", "Tax withholding to IRS", "") },
                { "T3000", new PayPalTransactionEventCode("T3000", "Generic instrument (PLCC)", "General GI/Open wallet Transaction", "") },
                { "T9700", new PayPalTransactionEventCode("T9700", "Payables and Receivables", "Payables and Receivables", "") },
                { "T9701", new PayPalTransactionEventCode("T9701", "Funds receivable", "Funds Payable", "Funds provided by PayPal that need to be paid back.") },
                { "T9702", new PayPalTransactionEventCode("T9702", "Funds receivable", "Funds Receivable", "Funds provided by PayPal that are being paid back.") },
                { "T9800", new PayPalTransactionEventCode("T9800", "Other - Non- balance Impacting", "Display only transaction row", "") },
                { "T9900", new PayPalTransactionEventCode("T9900", "Other", "Other", "") }
            };

        /// <summary>
        /// Strict lookup that returns the entry stored for code. For example, "T0006" yields the
        /// Express Checkout Payment entry. "t0006" throws KeyNotFoundException, because keys are
        /// compared case-sensitively. Codes that fall in gaps of the table, such as "T1206" or
        /// "T2002", also throw. A null code throws ArgumentNullException.
        /// </summary>
        public static PayPalTransactionEventCode Get(string code)
        {
            // The indexer is used instead of TryGetValue, so a missing code surfaces as an
            // exception rather than a default value. Callers must either catch it or be sure the
            // code is listed.
            return Items[code];
        }

        /// <summary>
        /// Tolerant lookup for display. It returns the entry's text when the code is known and the
        /// code itself otherwise, so a report can still show something for codes that are not in
        /// the table.
        /// </summary>
        public static string GetInfo(string code)
        {
            // An unknown code is echoed back unchanged: "T9999" returns "T9999", and lowercase
            // "t0006" returns "t0006". A null code is not caught here; TryGetValue throws
            // ArgumentNullException for it.
            if (!Items.TryGetValue(code, out var transactionEventCode))
                return code;
            // The text is whatever PayPalTransactionEventCode.ToString produces, so the format of
            // the display string is decided by that type, not by this lookup.
            return transactionEventCode.ToString();
        }
    }
}
