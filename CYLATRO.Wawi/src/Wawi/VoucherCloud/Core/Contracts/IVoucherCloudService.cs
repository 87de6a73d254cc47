using System.Collections.Generic;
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

        /// <summary>The payment method that this client's settings in the voucher cloud name for vouchers redeemed; none when there is none.</summary>
        ZahlungsartKey GetZahlungsartKeyFromClient();

        /// <summary>Reads the settings from the voucher cloud anew.</summary>
        void ReloadSettings();

        /// <summary>Whether this client has its settings in the voucher cloud.</summary>
        bool HasClientSettings();

        /// <summary>The data of the article that <see cref="GetArtikelGutscheinKey" /> names.</summary>
        GutscheinartikelDaten GetGutscheinartikelDaten();

        /// <summary>Activates the vouchers of the positions delivered; gives them back with their voucher numbers.</summary>
        Task<IList<IVoucherPosition>> AktiviereVoucherAsync(IEnumerable<IVoucherPosition> voucherPositionen);

        /// <summary>Deactivates the vouchers of the positions (a delivery taken back).</summary>
        Task DeaktiviereVoucherAsync(IEnumerable<IVoucherPosition> voucherPositionen);

        /// <summary>The vouchers of the delivery note to put out.</summary>
        IList<IVoucherAusgabe> GetVoucherAusgaben(LieferscheinKey lieferscheinKey);

        /// <summary>The vouchers of the order to put out.</summary>
        IList<IVoucherAusgabe> GetVoucherAusgaben(VerkaufAuftragKey auftragKey);

        /// <summary>The vouchers of an order position, as the cloud takes them.</summary>
        IVoucherPosition CreateVoucherPosition(VerkaufAuftragPositionKey key, decimal anzahlGeliefert, IList<string> gutscheinnummern);
    }
}
