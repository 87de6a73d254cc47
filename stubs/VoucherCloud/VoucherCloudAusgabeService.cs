// Stand-in for the voucher cloud's voucher output (the vendor's server, not reachable here): every output answers that it cannot be reached.
using System;
using System.Collections.Generic;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;

namespace VoucherCloud
{
    public class VoucherCloudAusgabeService : IVoucherCloudAusgabeService
    {
        public void OutputVoucher(IList<IVoucherPosition> voucherPositionen)
        {
            throw new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar.");
        }

        public void OutputVoucher(IList<IVoucherAusgabe> voucherAusgaben)
        {
            throw new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar.");
        }
    }
}
