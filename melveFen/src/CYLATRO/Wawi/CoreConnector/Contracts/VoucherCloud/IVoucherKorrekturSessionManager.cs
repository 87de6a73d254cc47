namespace CYLATRO.Wawi.CoreConnector.Contracts.VoucherCloud
{
    /// <summary>
    /// The database-wide session of a single-purpose voucher's correction: one client at a time corrects vouchers. No file
    /// calls it through this contract, so it names no member.
    /// </summary>
    public interface IVoucherKorrekturSessionManager
    {
    }
}
