// Stand-in for the banking SDK's FinTS order for an account's movements as camt.052 documents (HKCAZ; not served by NuGet).
using System.Collections.Generic;
using System.IO;
using Galvira.Sepa;
using Galvira.Swift;

namespace Galvira.FinTS
{
    public sealed class FinCamtStatement : FinOrder
    {
        public FinCamtStatement(FinAcct account, SwiftDate fromDate, SwiftDate toDate)
            : base("HKCAZ", account)
        {
            FromDate = fromDate;
            ToDate = toDate;
        }

        public SwiftDate FromDate { get; }

        public SwiftDate ToDate { get; }

        /// <summary>The camt documents of the booked movements in the bank's answer.</summary>
        public IEnumerable<SepaDocument> BookedCamts => Read(BookedData);

        /// <summary>The camt documents of the pending movements.</summary>
        public IEnumerable<SepaDocument> NonbookedCamts => Read(NonbookedData);

        private static IEnumerable<SepaDocument> Read(byte[] data)
        {
            if (data != null && data.Length > 0)
            {
                yield return SepaDocument.NewDocument(new MemoryStream(data));
            }
        }
    }
}
