// Stand-in for the banking SDK's EBICS order (not served by NuGet): its order type (e.g. CCT, STA, C53), direction,
// parameters and data, and the bank's return codes once sent.
namespace Galvira.EBICS
{
    public class EbicsOrder
    {
        public EbicsOrder(string orderType, EbicsTransferType transferType)
        {
            OrderType = orderType;
            TransferType = transferType;
        }

        public EbicsOrder(string orderType, EbicsTransferType transferType, EbicsStandardOrderParams orderParams)
            : this(orderType, transferType)
        {
            OrderParams = orderParams;
        }

        public string OrderType { get; }

        public EbicsTransferType TransferType { get; }

        public EbicsStandardOrderParams OrderParams { get; }

        /// <summary>The EBICS 3 business transaction, where the order type alone does not say it.</summary>
        public EbicsService Service { get; set; }

        public EbicsDataBuffer OrderData { get; set; }

        /// <summary>The id the bank gives the order.</summary>
        public string OrderID { get; set; }

        public EbicsReturnCode TechnicalReturnCode { get; set; }

        public EbicsReturnCode BusinessReturnCode { get; set; }

        public bool Success => TechnicalReturnCode?.Success == true && BusinessReturnCode?.Success == true;

        public bool SuccessOrNoData => TechnicalReturnCode?.Success == true && BusinessReturnCode?.SuccessOrNoData == true;
    }
}
