// Stand-in for the voucher cloud (the vendor's server, not reachable here): it cannot tell which redemptions are wrong.
using System;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts.Features.EinzweckgutscheinEinloesungKorrektur;

namespace VoucherCloud
{
    public class EinzweckgutscheinEinloesungKorrekturService : IEinzweckgutscheinEinloesungKorrekturService
    {
        public bool ExistsFehlerhafteEinzweckgutscheinEinloesung()
        {
            throw new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar.");
        }
    }
}
