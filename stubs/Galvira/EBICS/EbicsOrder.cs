// Stand-in for the banking SDK's EBICS order (not served by NuGet): its order type (e.g. CCT, STA, C53), direction and
// data.
namespace Galvira.EBICS
{
    public class EbicsOrder
    {
        public EbicsOrder(string orderType, EbicsTransferType transferType)
        {
            OrderType = orderType;
            TransferType = transferType;
        }

        public string OrderType { get; }

        public EbicsTransferType TransferType { get; }

        public EbicsDataBuffer OrderData { get; set; }
    }
}
