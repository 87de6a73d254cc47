// Stand-in for the banking SDK's EBICS download order VMK (not served by NuGet): the account's MT942 intraday report of a period.
using System;

namespace Galvira.EBICS
{
    public sealed class EbicsOrderVMK : EbicsOrder
    {
        public EbicsOrderVMK(DateTime fromDate, DateTime toDate)
            : base("VMK", EbicsTransferType.Download, new EbicsStandardOrderParams(fromDate, toDate))
        {
        }
    }
}
