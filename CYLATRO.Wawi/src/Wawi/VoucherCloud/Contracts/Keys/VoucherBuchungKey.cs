namespace CYLATRO.Wawi.VoucherCloud.Contracts.Keys
{
    /// <summary>
    /// The booking of a voucher in the voucher cloud: the usage id that the voucher's redemption stores
    /// (dbo.tVoucherEinloesungen).
    /// </summary>
    public class VoucherBuchungKey
    {
        public VoucherBuchungKey(string buchungId)
        {
            BuchungId = buchungId;
        }

        public string BuchungId { get; }
    }
}
