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
    }
}
