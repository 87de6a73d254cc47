namespace CYLATRO.Wawi.VoucherCloud.Contracts.Keys
{
    /// <summary>
    /// The reservation of a voucher in the voucher cloud, which a payment holds until the voucher is booked (no file
    /// reads more of it than whether it is set).
    /// </summary>
    public class VoucherReservierungKey
    {
    }
}
