// Stand-in for the banking SDK's EBICS download order C53 (not served by NuGet): the account's camt.053 statement of a period.
using System;

namespace Galvira.EBICS
{
    public sealed class EbicsOrderC53 : EbicsOrder
    {
        public EbicsOrderC53(DateTime fromDate, DateTime toDate)
            : base("C53", EbicsTransferType.Download, new EbicsStandardOrderParams(fromDate, toDate))
        {
        }
    }
}
