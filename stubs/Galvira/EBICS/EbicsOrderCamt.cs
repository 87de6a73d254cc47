// Stand-in for the banking SDK's EBICS camt download orders of other order types (not served by NuGet), such as the
// Swiss Z52/Z53.
using System;

namespace Galvira.EBICS
{
    public static class EbicsOrderCamt
    {
        public static EbicsOrder CreateOrderC53(string orderType, DateTime fromDate, DateTime toDate)
        {
            return new EbicsOrder(orderType, EbicsTransferType.Download, new EbicsStandardOrderParams(fromDate, toDate));
        }

        public static EbicsOrder CreateOrderC52(string orderType, DateTime fromDate)
        {
            return new EbicsOrder(orderType, EbicsTransferType.Download, new EbicsStandardOrderParams(fromDate));
        }
    }
}
