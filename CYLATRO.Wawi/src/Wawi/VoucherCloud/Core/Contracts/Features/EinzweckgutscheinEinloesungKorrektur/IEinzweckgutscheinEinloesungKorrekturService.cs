namespace CYLATRO.Wawi.VoucherCloud.Core.Contracts.Features.EinzweckgutscheinEinloesungKorrektur
{
    /// <summary>
    /// The correction of single-purpose voucher redemptions that the voucher cloud booked wrongly.
    /// </summary>
    public interface IEinzweckgutscheinEinloesungKorrekturService
    {
        /// <summary>
        /// Whether the voucher cloud holds a redemption of a single-purpose voucher that needs correcting.
        /// </summary>
        bool ExistsFehlerhafteEinzweckgutscheinEinloesung();
    }
}
