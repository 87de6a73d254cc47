using System.Threading.Tasks;

namespace CYLATRO.Wawi.VoucherCloud.Core.Contracts
{
    /// <summary>
    /// The program's link to the voucher cloud, where the vouchers sold are kept.
    /// </summary>
    public interface IVoucherCloudService
    {
        /// <summary>
        /// Corrects the single-purpose vouchers that were sent to the voucher cloud with their price without VAT.
        /// </summary>
        Task KorrigiereEinzweckgutscheineOhneMwStInVoucherCloudAsync();
    }
}
