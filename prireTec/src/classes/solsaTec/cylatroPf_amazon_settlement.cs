/*
 * Maps one row of pf_amazon_settlement, keyed by kAmazonSettlement: the account kUser, the
 * message, report and settlement identifiers, the start, end and deposit dates, and the total with
 * its currency. Identifiers are long and read through getInt64. The dates are nullable and the
 * total is decimal.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_settlement: eine Abrechnung (Settlement) eines Amazon-Kontos, wie der Abgleich sie von Amazon
    /// abholt (<c>CallAmazonHolSettlement</c>); die Liste der Abrechnungsdaten liest sie.
    /// </summary>
    public class cylatroPf_amazon_settlement : cylatroObject
    {
        public cylatroPf_amazon_settlement()
            : base("pf_amazon_settlement", "kAmazonSettlement")
        {
        }

        public int kAmazonSettlement
        {
            get { return getInt("kAmazonSettlement"); }
            set { set("kAmazonSettlement", value); }
        }

        public long kMessageId
        {
            // getInt64 keeps identifiers above 2,147,483,647 intact. The same holds for ReportID
            // and SettlementID.
            get { return getInt64("kMessageId"); }
            set { set("kMessageId", value); }
        }

        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }

        public long ReportID
        {
            get { return getInt64("ReportID"); }
            set { set("ReportID", value); }
        }

        public long SettlementID
        {
            get { return getInt64("SettlementID"); }
            set { set("SettlementID", value); }
        }

        public DateTime? SettlementStartDate
        {
            // The raw text is checked first: null or empty returns null, anything else goes to
            // getDate. SettlementEndDate and DepositDate follow the same steps.
            get { return string.IsNullOrEmpty(get("SettlementStartDate", true)) ? (DateTime?)null : getDate("SettlementStartDate"); }
            // Setting null passes null to set.
            set { set("SettlementStartDate", value); }
        }

        public DateTime? SettlementEndDate
        {
            get { return string.IsNullOrEmpty(get("SettlementEndDate", true)) ? (DateTime?)null : getDate("SettlementEndDate"); }
            set { set("SettlementEndDate", value); }
        }

        public DateTime? DepositDate
        {
            get { return string.IsNullOrEmpty(get("DepositDate", true)) ? (DateTime?)null : getDate("DepositDate"); }
            set { set("DepositDate", value); }
        }

        public decimal TotalAmount
        {
            // Decimal keeps exact cents. For example, 0.10 plus 0.20 gives exactly 0.30, where
            // double would not.
            get { return GetDecimalOrDefault("TotalAmount"); }
            set { set("TotalAmount", value); }
        }

        public string Currency
        {
            // The currency is kept as stored text, with no conversion or check here.
            get { return get("Currency", true); }
            set { set("Currency", value); }
        }
    }
}
