namespace CYLATRO.Wawi.CoreConnector.Contracts.VoucherCloud
{
    /// <summary>
    /// The database-wide session of correcting a single-purpose voucher's redemption: one client at a time corrects
    /// redemptions, while a voucher's correction (<see cref="IVoucherKorrekturSessionManager"/>) may run beside it. No file
    /// calls it through this contract, so it names no member.
    /// </summary>
    public interface IVoucherEinzweckGutscheinEinloesungKorrekturSessionManager
    {
    }
}
