// Stand-in for the banking SDK's FinTS order (not served by NuGet): the business transaction (segment type) sent for an
// account, and the data the bank answers with.
namespace Galvira.FinTS
{
    public class FinOrder
    {
        public FinOrder(string segmentType, FinAcct account)
        {
            SegmentType = segmentType;
            Account = account;
        }

        public string SegmentType { get; }

        public FinAcct Account { get; }

        /// <summary>The document the order sends (a transfer's pain message), or null.</summary>
        public byte[] RequestData { get; set; }

        /// <summary>The booked data of the bank's answer, as the bank sends it.</summary>
        public byte[] BookedData { get; set; }

        /// <summary>The pending (not yet booked) data of the bank's answer.</summary>
        public byte[] NonbookedData { get; set; }
    }
}
