using System.Collections.Generic;

namespace CYLATRO.Wawi.VoucherCloud.Core.Contracts
{
    /// <summary>
    /// Outputs (prints or sends) the vouchers that the voucher cloud keeps.
    /// </summary>
    public interface IVoucherCloudAusgabeService
    {
        void OutputVoucher(IList<IVoucherPosition> voucherPositionen);

        void OutputVoucher(IList<IVoucherAusgabe> voucherAusgaben);

        /// <summary>The output of the vouchers sold on the order position.</summary>
        IVoucherAusgabe CreateVoucherAusgabe(CYLATRO.Data.Contracts.Keys.VerkaufAuftragPositionKey auftragPositionKey, IList<IVoucherCompleteAusgabeLite> vouchers);

        /// <summary>One printable voucher of the values the cloud issued it with.</summary>
        IVoucherCompleteAusgabeLite CreateVoucherCompleteAusgabeLite(decimal amount, string batch, string code, string pin, string voucherId, System.DateTime? validUntil, string seriennummer, string currencyIso);

        /// <summary>Prints the vouchers on the printer.</summary>
        void PrintVoucher(IEnumerable<IVoucherAusgabe> voucherAusgaben, string drucker);
    }
}
