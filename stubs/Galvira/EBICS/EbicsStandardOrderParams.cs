// Stand-in for the banking SDK's parameters of an EBICS download order (not served by NuGet): the period, if any.
using System;

namespace Galvira.EBICS
{
    public sealed class EbicsStandardOrderParams
    {
        public EbicsStandardOrderParams()
        {
        }

        public EbicsStandardOrderParams(DateTime fromDate)
        {
            FromDate = fromDate;
        }

        public EbicsStandardOrderParams(DateTime fromDate, DateTime toDate)
        {
            FromDate = fromDate;
            ToDate = toDate;
        }

        public DateTime? FromDate { get; }

        public DateTime? ToDate { get; }
    }
}
