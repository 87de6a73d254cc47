// Stand-in for the banking SDK's FinTS order for an account's movements of a period as SWIFT MT940/MT942 (HKKAZ; not
// served by NuGet).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Galvira.Swift;

namespace Galvira.FinTS
{
    public sealed class FinAcctMvmtsSpecifiedPeriod : FinOrder
    {
        public FinAcctMvmtsSpecifiedPeriod(FinAcct account, bool allAccounts, SwiftDate fromDate, SwiftDate toDate)
            : base("HKKAZ", account)
        {
            AllAccounts = allAccounts;
            FromDate = fromDate;
            ToDate = toDate;
        }

        public bool AllAccounts { get; }

        public SwiftDate FromDate { get; }

        public SwiftDate ToDate { get; }

        /// <summary>The booked statements of the answer (MT940).</summary>
        public IEnumerable<Swift9xxBase> GetBooked()
        {
            return Read(BookedData, 940);
        }

        /// <summary>The pending movements of the answer (MT942).</summary>
        public IEnumerable<Swift9xxBase> GetNonbooked()
        {
            return Read(NonbookedData, 942);
        }

        private static IEnumerable<Swift9xxBase> Read(byte[] data, int messageType)
        {
            return data == null || data.Length == 0
                ? Enumerable.Empty<Swift9xxBase>()
                : Swift9xxBase.ReadAllMessages(new MemoryStream(data), messageType).ToList();
        }
    }
}
