using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten
{
    /// <summary>
    /// A row of the Amazon settlement list: a settlement that the Amazon sync fetched for an account (pf_amazon_settlement)
    /// with the account's name.
    /// </summary>
    public class AmazonAbrechnungsdatenBase : BusinessBase<long>, IOverfillProxy
    {
        /// <summary>None: the list has no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public long kMessageId { get; set; }

        public int kUser { get; set; }

        public string Username { get; set; }

        public long ReportID { get; set; }

        public long SettlementID { get; set; }

        public DateTime? SettlementStartDate { get; set; }

        public DateTime? SettlementEndDate { get; set; }

        public DateTime? DepositDate { get; set; }

        public decimal TotalAmount { get; set; }

        public string Currency { get; set; }

        public DateTime? dErstellt { get; set; }
    }
}
