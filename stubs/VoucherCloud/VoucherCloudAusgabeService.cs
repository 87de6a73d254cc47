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

        public IVoucherAusgabe CreateVoucherAusgabe(CYLATRO.Data.Contracts.Keys.VerkaufAuftragPositionKey auftragPositionKey, IList<IVoucherCompleteAusgabeLite> vouchers)
        {
            throw new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar.");
        }

        public IVoucherCompleteAusgabeLite CreateVoucherCompleteAusgabeLite(decimal amount, string batch, string code, string pin, string voucherId, DateTime? validUntil, string seriennummer, string currencyIso)
        {
            throw new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar.");
        }

        public void PrintVoucher(IEnumerable<IVoucherAusgabe> voucherAusgaben, string drucker)
        {
            throw new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar.");
        }
    }
}
