using CYLATRO.Wawi.VoucherCloud.Contracts.Keys;

namespace CYLATRO.Wawi.VoucherCloud.Core.Contracts
{
    /// <summary>
    /// A voucher code of a voucher article.
    /// </summary>
    public interface IVoucher
    {
        /// <summary>The voucher's own code.</summary>
        VoucherCustomKey CustomKey { get; }

        /// <summary>The batch the voucher was issued in.</summary>
        string Batch { get; }
    }
}
