// Stand-in for the voucher cloud (the vendor's server, not reachable here): every call answers that it cannot be reached.
using System;
using System.Threading.Tasks;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;

namespace VoucherCloud
{
    public class VoucherCloudService : IVoucherCloudService
    {
        public Task KorrigiereEinzweckgutscheineOhneMwStInVoucherCloudAsync()
        {
            return Task.FromException(new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar."));
        }
    }
}
