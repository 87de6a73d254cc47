namespace CYLATRO.Wawi.VoucherCloud.Contracts.Keys
{
    /// <summary>
    /// The code of a voucher as its customer sees it.
    /// </summary>
    public class VoucherCustomKey
    {
        public VoucherCustomKey(string customId)
        {
            CustomId = customId;
        }

        public string CustomId { get; }
    }
}
