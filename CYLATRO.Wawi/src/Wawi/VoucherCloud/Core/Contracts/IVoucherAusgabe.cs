namespace CYLATRO.Wawi.VoucherCloud.Core.Contracts
{
    /// <summary>
    /// A voucher to output (print or send) as the voucher cloud keeps it.
    /// </summary>
    public interface IVoucherAusgabe
    {
    }
}
