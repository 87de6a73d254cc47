// Stand-in for the banking SDK's EBICS download order C52 (not served by NuGet): the account's camt.052 intraday report of a period.
using System;

namespace Galvira.EBICS
{
    public sealed class EbicsOrderC52 : EbicsOrder
    {
        public EbicsOrderC52(DateTime fromDate, DateTime toDate)
            : base("C52", EbicsTransferType.Download, new EbicsStandardOrderParams(fromDate, toDate))
        {
        }
    }
}
