// Stand-in for the banking SDK's EBICS download order STA (not served by NuGet): the account's MT940 statement of a period.
using System;

namespace Galvira.EBICS
{
    public sealed class EbicsOrderSTA : EbicsOrder
    {
        public EbicsOrderSTA(DateTime fromDate, DateTime toDate)
            : base("STA", EbicsTransferType.Download, new EbicsStandardOrderParams(fromDate, toDate))
        {
        }
    }
}
