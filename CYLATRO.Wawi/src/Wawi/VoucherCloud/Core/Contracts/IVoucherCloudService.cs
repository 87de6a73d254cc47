using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;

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

        /// <summary>The article that the settings name for vouchers paid out; none when no such article is set.</summary>
        ArtikelKey GetArtikelGutscheinKey();

        /// <summary>Reads the settings from the voucher cloud anew.</summary>
        void ReloadSettings();

        /// <summary>Whether this client has its settings in the voucher cloud.</summary>
        bool HasClientSettings();

        /// <summary>The data of the article that <see cref="GetArtikelGutscheinKey" /> names.</summary>
        GutscheinartikelDaten GetGutscheinartikelDaten();
    }
}
